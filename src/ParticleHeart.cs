/*
 * Plays the child heart model's ArmatureAction clip once and destroys the whole effect object as
 * soon as the clip stops playing.
 */
using UnityEngine;

public class ParticleHeart : MonoBehaviour
{
	private	Transform _model;
	
	void Awake()
	{
		_model = transform.FindChild("3d_heart");
	}

	void Start ()
	{
		if(_model)
		{
			_model.animation.Play("ArmatureAction");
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
