/*
 * Destroys its object once _timerMax seconds of physics time have passed; with _timerMax left at
 * 0, that happens on the first step.
 */
using UnityEngine;

/// <summary>
/// タイマーでオブジェクトをDestroy
/// </summary>
public class ParticleTimer : MonoBehaviour
{
	protected float _timer;
	public float _timerMax;

	void FixedUpdate()
	{
		Execute();
	}
	
	/// <summary>
	/// 実行
	/// </summary>
	protected void Execute()
	{
		_timer += Time.deltaTime;
		if(_timer >= _timerMax)
		{
			Destroy(gameObject);
		}
	}
}
