using UnityEngine;

public class BGSoundManager : MonoBehaviour {

	public static BGSoundManager instance;
	public AudioSource [] Sources;
	public AudioClip [] BGMusic;


	void Awake () {

		instance = this;
	}

	// Puts tune index on the first source with that loop setting; the caller plays it.
	public void ChangeBGMusic (int index , bool loop)
	{
		Sources[0].clip = BGMusic[index];
		Sources[0].loop = loop;
	}


}
