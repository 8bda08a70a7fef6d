/*
 * Toggles this object between 0 and -90 degrees about z when the player taps the upper half of the
 * screen during play, easing to the new angle in a coroutine.
 */
using UnityEngine;
using System.Collections;

public class SpecialObjectRotation : MonoBehaviour {
	public float speed;
	private int[] angles = { 0,-90};
	private Vector3 touchOrigin;
	private int index = 0;


	// Use this for initialization
	void Start () 
	{
		// This tests the quaternion's z component, so any z tilt starts at the -90 entry.
		if(transform.rotation.z != 0)
			index = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GameController.instance.isPlaying)
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				if (Input.mousePosition.y > Screen.height / 2f) 
				{
					if (index == 0) 
					{
						index = 1;
					} 
					else 
					{
						index = 0;
					}
					// Stopping first keeps an older rotation from fighting the new target.
					StopAllCoroutines ();
					StartCoroutine (Rotate ());
				}
			}
		}

	}


	IEnumerator Rotate()
	{
		Quaternion finalRotation = Quaternion.Euler(0, 0,angles[index] );

		while (transform.rotation != finalRotation)
		{
			// Each frame covers deltaTime * speed of the remaining turn, so the motion slows near
			// the target.
			transform.rotation = Quaternion.Lerp(transform.rotation, finalRotation, Time.deltaTime * speed);
			yield return 0; // This will pause the routine, render the frame, and continue from here.
		}
	}

	bool checkTouch(){
		if (Input.GetMouseButtonDown (0)) 
		{
			touchOrigin.y = Input.mousePosition.y;
		} 
		else if (Input.GetMouseButton (0))
		{
			if (Input.mousePosition.y >= touchOrigin.y + 0.5f) 
			{
				return true;
			}
		}
		return false;
	}
}
