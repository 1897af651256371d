/*
 * Fills static shortcuts to scene singletons when Init is called. The controller is found by tag,
 * the audio controller by name, the generator on the controller's object, and the main camera. sns
 * is set only for the Sns edition.
 */
using UnityEngine;

public class Gm : MonoBehaviour
{
	public static GameController			ctrl;
	public static AudioController			sound;
	public static Generator					generator;
	public static MainCameraController		mainCamera;
	public static GameSns					sns;

	public static void Init()
	{
		ctrl = GameObject.FindWithTag("GameController").GetComponent<GameController>();

		if (ctrl)
		{
			sound = GameObject.Find("AudioController").GetComponent<AudioController>();
			generator = ctrl.gameObject.GetComponent<Generator>();

			switch (ctrl.GetEdition())
			{
			case Edition.Sns:	sns = (GameSns)ctrl;		break;
			}
		}

		mainCamera = Camera.main.GetComponent<MainCameraController>();
	}
}
