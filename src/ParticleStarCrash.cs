/*
 * Plays the crash clip once on the child 3d_crash model and destroys the object as soon as that
 * clip stops.
 */
using UnityEngine;

public class ParticleStarCrash : MonoBehaviour
{
	protected const string ANIMATION_NAME = "ArmatureAction";
	private Transform _model;

	void Awake()
	{
		_model = transform.FindChild("3d_crash");
	}

	void Start ()
	{
		if(_model)
		{
			_model.animation.Play(ANIMATION_NAME);
		}
	}

	void Update ()
	{
		if(_model)
		{
			if(_model.animation.isPlaying == false)
			{
				Destroy(gameObject);
			}
		}
	}
}
