/*
 * Grows the effect over its first second while lifting it 1.5 units above the player and holds it
 * until two seconds have passed. It then shrinks over one second and is destroyed two seconds
 * after that, following the player and facing the camera on every physics step.
 */
using UnityEngine;

/// <summary>
/// レベルアップ時などに表示される文字中心のパーティクル
/// </summary>
public class ParticleLevelUpStr : MonoBehaviour
{
	protected GameObject _playerObj;	// キャラクターオブジェクト
	protected Vector3 _addPosition;		// 位置補正
	protected float _timer;				// 消去タイマー
	protected bool _showEnd;
	protected float _timerMax = 2.0f;	// 消去時間		
	
	void Awake()
	{
		_playerObj = Gm.ctrl.GetPlayerObj();
		_addPosition = Vector3.zero;
		transform.localScale = Vector3.zero;
	}

	void FixedUpdate()
	{
		Execute();
	}
	
	/// <summary>
	/// 実行
	/// </summary>
	protected void Execute()
	{
		// タイマーカウント
		_timer += Time.deltaTime;
		
		// Show演出
		if(!_showEnd)
		{
			if(_timer <= 1.0f)
			{
				// At _timer 0.5 the scale is 0.5 and the lift is 0.75; the lift keeps its last
				// value for the rest of the effect.
				transform.localScale = new Vector3(_timer, _timer, _timer);
				_addPosition = new Vector3(0.0f, _timer * 1.5f, 0.0f);
			}
			if(_timer >= _timerMax)
			{
				_showEnd = true;
				_timer = 0.0f;
			}
		}
		// Hide演出
		else
		{
			if(_timer <= 1.0f)
			{
				transform.localScale = new Vector3(1.0f-_timer, 1.0f-_timer, 1.0f-_timer);
			}
			if(_timer >= _timerMax)
			{
				Destroy(gameObject);
			}
		}

		transform.position = _playerObj.transform.position + _addPosition;
		transform.LookAt(Camera.main.transform);
	}
}
