/*
 * Shows or hides a looping star animation on the child 3d_star model together with the object's
 * active state; Show forces the clip to loop, and Hide stops it while deactivating.
 */
using UnityEngine;

public class ParticleStar : MonoBehaviour 
{
	protected const string ANIMATION_NAME = "star";
	private Transform _model;
	
	void Awake()
	{
		_model = transform.FindChild("3d_star");
	}

	void Start () 
	{

	}

	void Update ()
	{

	}

	/// <summary>
	/// 表示開始
	/// </summary>
	public void Show()
	{
		gameObject.SetActiveRecursively(true);

		if(_model)
		{
			_model.animation[ANIMATION_NAME].wrapMode = WrapMode.Loop;
			_model.animation.Play(ANIMATION_NAME);
		}
	}

	/// <summary>
	/// 表示終了
	/// </summary>
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);

		if(_model)
		{
			_model.animation.Stop();
		}
	}
}
