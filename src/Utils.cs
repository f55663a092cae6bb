/*
 * Scales coordinates laid out for an 800×480 screen to the real screen size. For example,
 * getX(400) on a 1920-wide screen gives 960. percX and percY compute the same values as getX and
 * getY.
 */
using UnityEngine;
using UnityEngine.UI;


public class Utils
{
	public static float getX(float valX){
		
		float percX=(valX/800)*100;
		return (percX/100)*Screen.width;
	}
	
	public static float getY(float valY){
		
		float percY=(valY/480)*100;
		return (percY/100)*Screen.height;
		
	}

    public static float percX(float valX)
    {

        float percX = (valX / 800) * 100;
        return (percX / 100) * Screen.width;
    }

    public static float percY(float valY)
    {


        float percY = (valY / 480) * 100;
        return (percY / 100) * Screen.height;


    }


    /// <summary>
    /// This is an instance method, unlike the rest, so it needs a Utils object to call it.
    /// </summary>
    public  bool isBackKeyPressed()
    {
        return Input.GetKeyDown(KeyCode.Escape);
    }



}
