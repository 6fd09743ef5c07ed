using UnityEngine;

public class HelpScript : MonoBehaviour {
	public GUITexture help;
	bool delay_done; //this is so the user has a moment to look at the screen before the same click that brought them there dismisses.
	// Use this for initialization
	void Start () {
		Invoke("Delay", 1f);
	}
	

	void Delay() {
		delay_done = true;
	}
	
	// Update is called once per frame
	void Update () {
		// GetMouseButton stays true while the button is held, so without the flag the press that
		// opened help would close it at once.
		if (delay_done && Input.GetMouseButton(0)) {
			Destroy(gameObject);
		}	
	}
	public GUITexture FindAndFit(string buttonName)
	{
		GUITexture button = GameObject.Find(buttonName).guiTexture;
		button.pixelInset = ScaleController.scaledRect(0f, 0f, button.gameObject.guiTexture.pixelInset.width, button.gameObject.guiTexture.pixelInset.height);
		return button; 

	}
}
