/*
 * Keeps its latest instance and a hover flag static, with the ride's results.
 */
using UnityEngine;

public class TrainController : MonoBehaviour {

	public static TrainController instance;
	public static bool mouseOverUI;
	public int LevelStars , TotalXP , CurLevel;


	void Awake () {

		instance = this;
	}


}
