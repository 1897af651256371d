/*
 * Spins a block in place and turns it into a stage obstacle: hitting Ground within 1.5 s spawns a
 * hold block, otherwise the timer spawns a move block, and either way the smash is destroyed right
 * after.
 */
using UnityEngine;

public class SmashBlock : Smash
{
	protected const float DurationTime = 1.5f;

	void Awake()
	{}

	void Start()
	{}

	void FixedUpdate()
	{
		this.transform.Rotate(new Vector3(10, 10, 10));

		_timer += Time.deltaTime;

		if(_timer >= _timerMax)
		{
			this.CreateMoveBlock();
			this.FinishSmash();
		}
	}

	void OnCollisionEnter(Collision collision)
	{
		string tag = collision.gameObject.tag;

		if(tag == "Ground")
		{
			this.CreateHoldBlock();
			this.FinishSmash();
		}
	}

	private void CreateBlock(ObstacleType obstacleType)
	{
		GameObject obstacle = Gm.generator.InstantiateObstacle(obstacleType, this.transform.position);
		if(obstacle)
		{
			obstacle.transform.parent = Gm.ctrl._stageTransform;
			Gm.generator.InstantiateParticle(ParticleType.Ice, this.transform.position);
			Gm.sound.PlaySE(SE.Freeze, transform.position);
		}
	}

	private void CreateMoveBlock()
	{
		// Integer Random.Range excludes its maximum, so 5 to 7 plus 1 gives obstacle types 6, 7 or
		// 8; the hold block gives 2, 3 or 4.
		ObstacleType type = (ObstacleType)(Random.Range(5, 8) + 1);

		this.CreateBlock(type);
	}

	private void CreateHoldBlock()
	{
		ObstacleType type = (ObstacleType)(Random.Range(1, 4) + 1);
		
		this.CreateBlock(type);
	}

	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if(characterObj)
		{
			base.InitSmash(characterObj, smashType, smashGrade);
			this.StartTimer(SmashState.Duration, DurationTime);
		}
	}
}
