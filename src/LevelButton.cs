/*
 * Sets up a level-select button: both text meshes show the level number, and an unlocked level
 * lights its green signal and the first starsGot star images.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour {

	public int LevelNum , starsGot;
	public GameObject [] StarImages;
	public GameObject GreenSignal;
	public TextMesh LevelText , LevelText2;
	public bool unLocked;
	public GameObject FlareEffect;


	void Start () {

		LevelText.text = LevelNum.ToString();
		LevelText2.text = LevelNum.ToString();

		if (unLocked)
		{
			GreenSignal.SetActive(true);
			for (var i =0 ; i < starsGot ; i++)
			{
				StarImages[i].SetActive(true);
			}
		}
		else
		{
			GreenSignal.SetActive(false);
		}

	}

	void Update()
	{
		if (FlareEffect.activeInHierarchy)
		{
			// Turns the flare one degree per frame about its own forward axis while it is active.
			FlareEffect.transform.RotateAround(FlareEffect.transform.position , FlareEffect.transform.forward , -1);
		}
	}


}
