/*
 * Lays out the transforms in obj along x from the shared SwipeControl's smoothValue, so swiping
 * scrolls them as a strip. Start configures that control and calls its Setup itself after turning
 * off its delayed auto-setup.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class SwipeManager : MonoBehaviour {
	
	public float maxXPos = 115.0f;
	public	int maxValue = 3;
	
	public int p, q, r, s;
	
	public float minXPos;
	public float xDist;
	
	private float swipeSmoothFactor = 0.01f;	
	
	public Transform[] obj = new Transform[0];

	bool isbtnShow;
	
	private static SwipeManager _instance = null;
	
	public static SwipeManager SharedInstance
	{
		get
		{
			if (_instance == null) {
				_instance = FindObjectOfType(typeof(SwipeManager)) as SwipeManager;
			}
			return _instance;
		}
	}
	
	void Start (){
		// distance for swipeSmoothValue
		xDist = (maxXPos - minXPos);
		
		SwipeControl.SharedInstance.skipAutoSetup = true;
		SwipeControl.SharedInstance.clickEdgeToSwitch = false;
		
		SwipeControl.SharedInstance.SetMouseRect(ScaleController.scaledRect((0 + p), (230 + q), (1280 + r), (400 + s)));
		SwipeControl.SharedInstance.NumberOfLevel = obj.Length;
		// The scroll range is the object count minus this maxValue; with 6 objects and the default
		// 3, positions run from 0 to 3, and partWidth becomes 5000 / 3 = 1666 by integer division.
		SwipeControl.SharedInstance.maxValue = SwipeControl.SharedInstance.NumberOfLevel - maxValue;
		SwipeControl.SharedInstance.partWidth = 5000 / SwipeControl.SharedInstance.maxValue;
		
		SwipeControl.SharedInstance.Setup();
		
		//swipeSmoothFactor calculations
		swipeSmoothFactor = 1f / SwipeControl.SharedInstance.maxValue;
		
		isbtnShow = true;
	
	}
	
	/// <summary>
	/// When run as a coroutine, clears isbtnShow for one second.
	/// </summary>
	IEnumerator btnNotVisible()
	{
		isbtnShow = false;
		yield return new WaitForSeconds(1f);
		isbtnShow = true;
	}
		
	void Update (){
		// Each object sits at minXPos + (i - smoothValue) * xDist / maxValue, so the object whose
		// index equals smoothValue lands on minXPos.
		for (int i = 0; i < SwipeControl.SharedInstance.NumberOfLevel; i++) {
			// x
			obj[i].position = new Vector3(minXPos + i * (xDist * swipeSmoothFactor) - SwipeControl.SharedInstance.smoothValue * swipeSmoothFactor * xDist, obj[i].position.y , obj[i].position.z);
		}	
		
	}
}
