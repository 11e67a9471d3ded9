using UnityEngine;

public class exitWater : MonoBehaviour
	{
	
	// Use this for initialization
	void Start ()
		{

		RenderSettings.fog = false;
		}
	
	// Update is called once per frame
	void Update ()
		{
	
		}
/// <summary>
/// Fires when any collider leaves this trigger; the collider is never checked.
/// </summary>
void OnTriggerExit(){



		Debug.Log("Exit from underWATER");





		RenderSettings.fog = false;


		}
	}
