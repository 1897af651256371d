/*
 * Shows a trail for the last swipe: SetTrackerPosition puts the object at the swipe start, 5 units
 * in front of the camera, stores the end point, restarts the timer and shows the trail. Update
 * then eases the object toward the end point for 0.25 seconds and after that keeps the trail
 * hidden until the next swipe.
 */
using UnityEngine;

/**
 * マウスの軌跡
 */
public class MouseTracker: MonoBehaviour
{
	private const float MOVE_TIMER_MAX = 0.25f;
	private const float SMOOTH = 7.0f;
	private Vector3 _endPosition;
	private float _timer;
	private TrailRenderer _trail;

	// constructor
	private void Awake() {
		this._trail = this.gameObject.GetComponent<TrailRenderer>();
		// The trail stays hidden until the first swipe.
		this._trail.enabled = false;
	}

	// Update
	private void Update () {
		_timer += Time.deltaTime;
		
		// ポイントまで動かして、に消してる
		if( _timer < MOVE_TIMER_MAX ){	// 何秒で
			// Each frame covers deltaTime * 7 of the remaining distance, about 11.7 percent at 60
			// frames per second, so in the 15 frames of the window the object gets roughly 84
			// percent of the way before it stops.
			transform.position = Vector3.Lerp( transform.position, this._endPosition, Time.deltaTime * SMOOTH );	// Linearく
		} else {
			// Once the window has passed, the trail is hidden and the object stops moving.
			this._trail.enabled = false;
		}
	}
	
	public void SetTrackerPosition( Vector2 start, Vector2 end ) {
		// 画面座標からターゲット座標に変換
		transform.position = Camera.main.ScreenToWorldPoint(new Vector3(start.x, start.y, 5.0f));
		this._endPosition = Camera.main.ScreenToWorldPoint(new Vector3(end.x, end.y, 5.0f));
		
		_timer = 0.0f;
		
		this._trail.enabled = true;
	}
}
