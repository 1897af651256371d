/*
 * Drives a physics obstacle that can be stunned for a while and is removed after falling into the
 * sea. SetStiff records a smash type and duration. Update counts the duration down each frame and
 * clears the stun through EndStiff. IsStiff reports a stun whenever the stored type is not None.
 * The first touch with a DeadZone-tagged object plays a splash sound and particle, and Update
 * destroys the object ten seconds later.
 */
using UnityEngine;

/*
 * Obstacleのクラス
 *
 * TAG Obstacle
 */ 
public class Obstacle : MonoBehaviour {

	//固有プロパティ
	protected SmashType					_stiffSmashType;
	protected float 					_stiffTimer;

	protected float 					_deathTimer;
	protected bool						_death;


	// Use this for initialization
	void Awake ()
	{
	}


	// Update is called once per frame
	void Update ()
	{
		if( !_death ) {
			if( IsStiff() ) {
				_stiffTimer -= Time.deltaTime;
				if( _stiffTimer < 0.0f ) {
					//スタンを終了する
					EndStiff();
				}
			}
		} else {
			_deathTimer += Time.deltaTime;
			if( _deathTimer >= 10.0f ) {
				//処理しきれないので消す
				Destroy( this.gameObject );
			}
		}
	}

	void OnCollisionEnter( Collision collision ) {

		string tag = collision.gameObject.tag;

		if( "DeadZone" == tag && !_death ) {
			Gm.sound.PlaySE( SE.FallSea, transform.position );
			Gm.generator.InstantiateParticle( ParticleType.WaterSprayObstacle, transform.position );
			_death = true;
		}
	}

	//スタン関連メソッド
	public void SetStiff( SmashType type, float timer ) {
		_stiffSmashType = type;
		_stiffTimer = timer;
    }
    public bool IsStiff() {
		if( _stiffSmashType != SmashType.None ) {
			return true;
		}
		return false;
    }
    public SmashType GetStiffSmashType() {
        return _stiffSmashType;
    }
	public void EndStiff() {
		_stiffSmashType = SmashType.None;
		_stiffTimer = 0.0f;
	}
}
