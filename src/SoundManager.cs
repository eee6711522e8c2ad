using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	public AudioClip[] audioList;
	public AudioSource aud;
	// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The index must fall inside audioList.
	/// </summary>
	void PlayLoud(int soundSerialNo)
	{
		aud.clip = audioList [soundSerialNo];
		aud.Play ();
	}

	void PlaySoft(AudioClip softClip)
	{
		aud.clip = softClip;
		aud.Play ();
	}
}
