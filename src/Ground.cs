using UnityEngine;

/*
 * Groundのクラス
 *
 * TAG Ground
 */ 
public class Ground : MonoBehaviour {
 
	//ゲームオーバー中の
	int		_shakeCount;
	bool	_isPlaySE;

	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
		if( Gm.ctrl.GetGameMode() == GameMode.Result ) {
			// Crumbling runs only in Result mode state TimeOver, timed by the controller's timer.
			if( Gm.ctrl.GetGameModeState() == (int)ResultState.TimeOver ) {
				float timer = Gm.ctrl.GetTimer();
				// Still for the first second, sinks at 1.5 units per second until 10, then is
				// removed.
				if( timer >= SnsDef.ResultGroundSinkEndTime ) {
					//もう崩れる必要がなくなったので消す
					Destroy( this.gameObject );
				} else if( timer >= SnsDef.ResultGroundSinkStartTime ) {
					float distance = 0.0f;
					// The sound plays once, at the start of the fall.
					if( !_isPlaySE ) {
						Gm.sound.PlaySE( SE.GroundDown );
						_isPlaySE = true;
					}
					Vector3 pos = transform.position;
					if( pos.y >= -2.0f ) {
						// Shakes 0.1 on x and z, flipping every 5 frames, until y drops below -2.
						if( _shakeCount++ % 10 < 5 ) {
							distance = 0.1f;
						} else {
							distance = -0.1f;
						}
					}
					transform.position -= new Vector3( distance, Time.deltaTime * 1.5f, distance );
				}
			}
		}
	}
}
