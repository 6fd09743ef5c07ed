/*
 * Holds the game's sound clips and exposes the first enabled instance through a static field,
 * which is cleared when that instance is disabled.
 */
using UnityEngine;

public class SoundsManager : MonoBehaviour
{
	public static SoundsManager _instance;
	public AudioClip _afterStart;
	public AudioClip _checkPoint;
	public AudioClip _diamond;
	public AudioClip _levelWin;
	public AudioClip _levelFail;
	public AudioClip _hitSound;
	
	private void OnEnable() {
		// A later enabled instance leaves an existing reference in place.
		if(_instance == null) {
			_instance = this;
		}
	}

	private void OnDisable() {
		// Only the registered instance clears the field; another instance registers only when its
		// own OnEnable runs again.
		if(_instance == this) {
			_instance = null;
		}
	}

	// Use this for initialization
	void Start ()
	{
		
 	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
