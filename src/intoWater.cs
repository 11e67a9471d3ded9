using UnityEngine;

public class intoWater : MonoBehaviour
	{
	
	// Use this for initialization
	void Start ()
		{





		//设置为不激活
		RenderSettings.fog = false;
		}
	
	// Update is called once per frame
	void Update ()
		{
	
		}
	/// <summary>
	/// Runs every physics step while a collider stays inside, reapplying fog each time.
	/// </summary>
	void OnTriggerStay(){



		Debug.Log("Enter into underWATER");


		//激活雾效
		RenderSettings.fog = true;


		}
	}
