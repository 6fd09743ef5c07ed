/*
 * Turns horizontal drags inside a screen rectangle into smoothValue, a fractional position counted
 * in items, and currentValue, the integer item it settles on. While a drag that began inside
 * mouseRect lasts, smoothValue follows the finger. On release, the recent motion picks a new
 * target in 0..maxValue, and when no such drag is active smoothValue eases toward that target.
 * Setup must run first, because it sets the pixel-to-item scale used by every drag.
 */
using System.Collections.Generic;
using UnityEngine;

public class SwipeControl : MonoBehaviour
{	
	#region Vars	

		public bool controlEnabled = true;
		public bool allowInput = true;
		public bool skipAutoSetup = false;
		public bool clickEdgeToSwitch = true;
		
		public float partWidth; // width of each picture in your layer
		public int startValue = 0;
		public int currentValue;
	
		public int maxValue;
		public Matrix4x4 matrix = Matrix4x4.identity;
		public Rect mouseRect;
	
		public Rect leftEdgeRectForClickSwitch;
		public Rect rightEdgeRectForClickSwitch;
		private bool touched = false;
		private int mouseStartArea = 0;
		/// <summary>
		/// One entry per finger id 0 to 4; a 1 marks a touch that began inside mouseRect and is
		/// still down.
		/// </summary>
		private int[] fingerStartArea = new int[5];
		/// <summary>
		/// Items per screen pixel, 1 / partWidth, set in Setup; with partWidth 1250 a 625 pixel
		/// drag moves smoothValue by 0.5.
		/// </summary>
		private float partFactor = 1f;		
		public float smoothValue = 0.0f;
		private float smoothStartPos = 0.0f;
		private float smoothDragOffset = 0.2f;
		private float lastSmoothValue = 0.0f;
		
		private float realtimeStamp = 0.0f;
		/// <summary>
		/// The last five smoothValue samples of a drag, newest first; their average gives the
		/// motion used to project where a released swipe lands.
		/// </summary>
		private float[] prevSmoothValue = new float[5];
		private float xVelocity = 0.0f;			
		public float maxSpeed = 20f;
		public float tempSmoothValue = 0.12f;
		public float tempSpeed = 0.12f;		
		
		public int NumberOfLevel; //this should be the same as the transform.childcount + 1
		
		private Vector2 mStartPos;
		private Vector3 pos;
		private Vector2 tPos;
	
	#endregion
	
	private static SwipeControl _instance = null;
	
	public static SwipeControl SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(SwipeControl)) as SwipeControl;
			}
			return _instance;
		}
	}
	
	System.Collections.IEnumerator Start()
	{
		if (clickEdgeToSwitch && !allowInput) {
		    Debug.LogWarning("You have enabled clickEdgeToSwitch, but it will not work because allowInput is disabled!", this);
		}
		
		yield return new WaitForSeconds(0.2f);
		
		if (!skipAutoSetup) {			
			Setup();
		}
		
		yield break;
	}
	
	public void Setup()
	{

		partFactor = 1f / partWidth;
		
		smoothValue = currentValue;
		currentValue = startValue;
		
		startValue = currentValue;

		if (mouseRect != new Rect(0f, 0f, 0f, 0f)) {
			SetMouseRect(mouseRect);
		}
		// Without explicit edge rects, mouseRect is split into left and right halves.
		if (leftEdgeRectForClickSwitch == new Rect(0f, 0f, 0f ,0f)) {
 			CalculateEdgeRectsFromMouseRect();
 		}
 		
 		if (matrix == Matrix4x4.zero) {
 			matrix = Matrix4x4.identity.inverse;
 		}
	}
        
    float GetAvgValue(float[] arr) 
    {    
        float sum = 0f;
        for(int i = 0; i < arr.Length; i++) { sum += arr[i]; }
        return sum / arr.Length;
    }	
    
    void FillArrayWithValue(float[] arr, float val)
    {
        for(int i = 0; i < arr.Length; i++) { arr[i] = val; }
    }	
	
	public void SetMouseRect(Rect myRect)	
	{
		mouseRect = myRect;
	}	
	
	public void CalculateEdgeRectsFromMouseRect()
	{
		CalculateEdgeRectsFromMouseRect(mouseRect);
	}
	
	
	public void CalculateEdgeRectsFromMouseRect(Rect myRect)
	{
		leftEdgeRectForClickSwitch.x = myRect.x;
		leftEdgeRectForClickSwitch.y = myRect.y;
		leftEdgeRectForClickSwitch.width = myRect.width * 0.5f;
		leftEdgeRectForClickSwitch.height = myRect.height;
		
		rightEdgeRectForClickSwitch.x = myRect.x + myRect.width * 0.5f;
		rightEdgeRectForClickSwitch.y = myRect.y;
		rightEdgeRectForClickSwitch.width = myRect.width * 0.5f;
		rightEdgeRectForClickSwitch.height = myRect.height;
	}
	
	public void SetEdgeRects(Rect leftRect, Rect rightRect)
	{
		leftEdgeRectForClickSwitch = leftRect;
		rightEdgeRectForClickSwitch = rightRect;
	}
	
	void Update ()
	{
		if (!controlEnabled) {
			return;
		}
		
		touched = false;

		if (allowInput) {
			foreach (Touch touch in Input.touches) {
				if (touch.fingerId < 0 || touch.fingerId >= fingerStartArea.Length) {
					continue;
				}
				
				// Flips y so the touch uses the same top-left-origin coordinates as the rects,
				// then maps it through the inverse of matrix into the rect's space.
				pos = new Vector3(touch.position.x, Screen.height - touch.position.y, 0f);
				
				tPos = matrix.inverse.MultiplyPoint3x4(pos);
					
				if (touch.phase == TouchPhase.Began) {
					if (mouseRect.Contains(tPos)) {
						fingerStartArea[touch.fingerId] = 1; //set fingerStart if touch is in this box
					}
				}		
 								
				if (fingerStartArea[touch.fingerId] == 1) {
					
					touched = true;
						
					if (touch.phase == TouchPhase.Began) {
						// The offset is chosen so smoothValue is unchanged at the first sample;
						// later samples move it opposite to the finger, so dragging left advances
						// to higher items.
						smoothStartPos = smoothValue + tPos.x * partFactor;
						FillArrayWithValue(prevSmoothValue, smoothValue);
					}
					
					smoothValue = smoothStartPos - tPos.x * partFactor;
					
					// While dragging, smoothValue may overshoot either end by tempSmoothValue.
					if (smoothValue < -tempSmoothValue) {
						smoothValue = -tempSmoothValue;
					} else if (smoothValue > (maxValue + tempSmoothValue)) {
						smoothValue = maxValue + tempSmoothValue;
					}
														
					if (touch.phase == TouchPhase.Ended) {
						// Projects the landing point as smoothValue plus its change since the
						// history average, and switches item only if that point differs from
						// currentValue by more than smoothDragOffset (0.2). For example, current
						// 1, smoothValue 1.4 and average 1.2 give 1.6, which rounds to 2.
						if ((currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) > smoothDragOffset)
								|| (currentValue - (smoothValue + (smoothValue - GetAvgValue(prevSmoothValue))) < -smoothDragOffset)) {   

								currentValue = (int)Mathf.Round(smoothValue + (smoothValue - GetAvgValue(prevSmoothValue)));
								// Kept as the starting velocity for the SmoothDamp easing that
								// follows release.
								xVelocity = smoothValue-GetAvgValue(prevSmoothValue);
								
								if (currentValue > maxValue) {
									currentValue = maxValue;
								}
								else if (currentValue < 0) {
									currentValue = 0;
								}

						}
						
					}
					
					for (int k = prevSmoothValue.Length - 1; k > 0; k--) {
            			prevSmoothValue[k] = prevSmoothValue[k - 1];
        			}
        			
        			prevSmoothValue[0] = smoothValue;
					
				}
				
				if ((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled)) {
					fingerStartArea[touch.fingerId] = 0; //reset each fingerStart when touch is released - 0 = not in area
				}

		}
		
		}
		
		// Eases toward currentValue using real elapsed time scaled by 20, so it does not depend on
		// Time.timeScale.
		if (!touched) {				
            smoothValue = Mathf.SmoothDamp(smoothValue, currentValue, ref xVelocity, tempSpeed, maxSpeed, (Time.realtimeSinceStartup - realtimeStamp) * 20f); 
		}
		
		realtimeStamp = Time.realtimeSinceStartup;
		
	}

	public bool debug = false;
	
	void OnGUI()
	{
		if (debug) {
			if (GUI.Button(new Rect(mouseRect.x, mouseRect.y, mouseRect.width, mouseRect.height), string.Empty)) {
			}
		}
	}
	
}
