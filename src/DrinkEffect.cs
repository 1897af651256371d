/*
 * Spins the object 5 degrees about its Y axis on every physics step.
 */
using UnityEngine;

public class DrinkEffect : MonoBehaviour
{
	void FixedUpdate()
	{
		transform.Rotate(new Vector3(0.0f, 5.0f, 0.0f));
	}
}
