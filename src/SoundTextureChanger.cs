/*
 * Shows a sound-on or sound-off texture on a GUI element according to the global listener volume.
 */
using UnityEngine;

public class SoundTextureChanger : MonoBehaviour
{
	
	public Texture _soundOFF;
	public Texture _soundON;
	public GUITexture _target;
	// Use this for initialization
	void Start ()
	{
		ChangeTexture();
	}
	
	public void ChangeTexture ()
	{
		// Only an exact zero counts as off, and the texture changes only when this method runs
		// again after a volume change.
		_target.texture = AudioListener.volume == 0 ? _soundOFF : _soundON;
	}
}
