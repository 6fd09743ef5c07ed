using System;
using UnityEngine;

public class GUIUtils : MonoBehaviour
{
private static float zval;
private static float xval;
private static float xdashval;
private static float ydashval;
public static float buttonwidth;
public static float buttonheight;
public static float pageres;
public static float minscreen;

    static void xfun(float buttonwidth, float buttonheight) {
    xval = buttonwidth / buttonheight;
    }
    static void xdashfun(float buttonwidth, float  pageres, float minscreen) {
    xdashval = buttonwidth * minscreen / pageres; 
    }
    static void ydashfun(float minscreen, float xdashval) {
    ydashval = minscreen / xdashval;
    }
    static void zfun() {
    zval = xval * ydashval;
    }
	
    public static GUITexture FindAndFit(String buttonName)
		    
	{
        float pageres = 1280f;
        float minscreen = 480f;
	GUITexture version = GameObject.Find(buttonName).guiTexture;
	float buttonwidth = version.gameObject.guiTexture.pixelInset.width;
	float buttonheight =  version.gameObject.guiTexture.pixelInset.height;
	xfun(buttonwidth, buttonheight);
	xdashfun(buttonwidth, pageres, minscreen);
	// Must run after xdashfun and before zfun, because each step reads the static value set by the
	// one before.
	ydashfun(minscreen, xdashval);
	zfun();
        	// Both sizes scale by Screen.width/1280, so a 256x128 inset on a 640-wide screen
        	// becomes 128x64. The height also follows screen width, which keeps the aspect ratio.
        	// The inset is anchored at 0,0.
        	version.pixelInset = new Rect(0,0,Screen.width/ydashval,Screen.width/zval);
		return version;
    }
}
