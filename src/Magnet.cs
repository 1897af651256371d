/*
 * Spins the magnet and, on each physics step, pulls every rolling coin inside its trigger 5% of
 * the remaining horizontal distance closer: a coin 10 units away moves 0.5 units and keeps its
 * height.
 */
using UnityEngine;

public class Magnet : MonoBehaviour
{
	void FixedUpdate()
	{
		transform.Rotate(new Vector3(5.0f, 5.0f, 5.0f));
	}

	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Coin")
		{
			Coin coin = other.gameObject.GetComponent<Coin>();
			if(coin)
			{
				TriggerEvent(coin, other.gameObject);
			}
		}
	}

	private void TriggerEvent(Coin coin, GameObject obj)
	{
		if(coin && coin.GetState() == CoinState.Roll)
		{
			Vector3 dist = coin.transform.position - transform.position;
			dist.y = 0.0f;
			coin.transform.position -= dist * 0.05f;
		}
	}
}
