/*
 * Resizes a named GUITexture so its size tracks the current screen width while keeping its
 * authored proportions, using a 1280-pixel reference width. FindAndFit reads the texture's inset
 * size, then runs four static steps in order, each reading the static field set by the one before.
 */
using System;
using UnityEngine;

public class GUIUtils : MonoBehaviour
{
private static float heightDivisor;
private static float aspectRatio;
private static float widthAtMinScreen;
private static float widthDivisor;
public static float buttonwidth;
public static float buttonheight;
public static float pageres;
public static float minscreen;

    static void CalculateAspectRatio(float buttonwidth, float buttonheight) {
    aspectRatio = buttonwidth / buttonheight;
    }
    static void CalculateWidthAtMinScreen(float buttonwidth, float  pageres, float minscreen) {
    widthAtMinScreen = buttonwidth * minscreen / pageres; 
    }
    static void CalculateWidthDivisor(float minscreen, float widthAtMinScreen) {
    widthDivisor = minscreen / widthAtMinScreen;
    }
    static void CalculateHeightDivisor() {
    // Multiplying by the width-to-height ratio makes Screen.width divided by this value give the
    // height that keeps the original shape.
    heightDivisor = aspectRatio * widthDivisor;
    }
	
    public static GUITexture FindAndFit(String buttonName)
		    
	{
        float pageres = 1280f;
        float minscreen = 480f;
	GUITexture button = GameObject.Find(buttonName).guiTexture;
	float buttonwidth = button.gameObject.guiTexture.pixelInset.width;
	float buttonheight =  button.gameObject.guiTexture.pixelInset.height;
	CalculateAspectRatio(buttonwidth, buttonheight);
	CalculateWidthAtMinScreen(buttonwidth, pageres, minscreen);
	// Must run after CalculateWidthAtMinScreen and before CalculateHeightDivisor, because each step
	// reads the static value set by the one before.
	CalculateWidthDivisor(minscreen, widthAtMinScreen);
	CalculateHeightDivisor();
        	// Example: a 200x100 inset gives widthAtMinScreen 75, widthDivisor 6.4 and
        	// heightDivisor 12.8, so a 960-wide screen yields a 150x75 inset anchored at the
        	// origin.
        	button.pixelInset = new Rect(0,0,Screen.width/widthDivisor,Screen.width/heightDivisor);
		return button;
    }
}
