using UnityEngine;
using System.Collections;

/// <summary>
/// One pooled one-shot sound. SoundManager takes it from the ONE_SHOT_SOUND pool and plays a clip
/// at a position; once the clip has finished it goes back to the pool.
/// </summary>
public class SoundCtrl : MonoBehaviour
{
	public AudioSource mAudio;

	public void Play(AudioClip clip, float volume, Vector3 pos)
	{
		transform.position = pos;
		mAudio.clip = clip;
		mAudio.volume = volume;
		mAudio.Play();
		StartCoroutine(EndCheck());
	}

	IEnumerator EndCheck()
	{
		while (mAudio.isPlaying)
		{
			yield return null;
		}
		PoolingSystem.Instance.DestroyList(gameObject, ConstantData.ONE_SHOT_SOUND);
	}
}
