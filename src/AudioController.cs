using UnityEngine;

/// <summary>
/// The scene object "AudioController": it carries the listener (moved to follow the player) and the
/// BGM source, and plays the sound effects.
/// </summary>
public class AudioController : MonoBehaviour
{
	/// <summary>
	/// SE再生（位置指定）
	/// </summary>
	public void PlaySE(SE se, Vector3 position)
	{
		// Nothing plays while Mute is saved true.
		if(!Gm.ctrl.LoadDataBool(SaveDataType.Mute))
		{
			AudioClip clip = se.GetAudioClip();
			if(clip)
			{
				AudioSource.PlayClipAtPoint(clip, position);
			}
		}
	}

	/// <summary>
	/// SE再生（リスナーの位置）
	/// </summary>
	public void PlaySE(SE se)
	{
		PlaySE(se, GetPosition());
	}

	/// <summary>
	/// リスナーの位置
	/// </summary>
	public void SetPosition(Vector3 position)
	{
		transform.position = position;
	}

	public Vector3 GetPosition()
	{
		return transform.position;
	}

	/// <summary>
	/// BGM再生（ループ）
	/// </summary>
	public void PlayBGM(BGM bgm)
	{
		// Nothing plays while Mute is saved true.
		if(audio && !Gm.ctrl.LoadDataBool(SaveDataType.Mute))
		{
			audio.clip = bgm.GetAudioClip();
			audio.loop = true;
			audio.Play();
		}
	}

	/// <summary>
	/// BGMのピッチを戻す
	/// </summary>
	public void ResetBgmPitch()
	{
		// The BGM source is this object's AudioSource.
		if(audio)
		{
			audio.pitch = 1.0f;
		}
	}
}
