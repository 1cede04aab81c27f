using UnityEngine;
using System.Collections;

using System.Collections.Generic;

/// <summary>
/// Each instance moves itself to one screen edge chosen by whichOne (1 left, 2 right, 3 top, 4
/// bottom; any other value does nothing) and stores that edge in a static shared by all instances,
/// so a second instance with the same value overwrites the first.
/// </summary>
[System.Serializable]
public class BoundsScript : MonoBehaviour
{
    //numbers associated with sides of the "bounds"
    public float whichOne;

    //bounds
    [System.NonSerialized]
    static public float boundsLeft;
    [System.NonSerialized]
    static public float boundsRight;
    [System.NonSerialized]
    static public float boundsTop;
    [System.NonSerialized]
    static public float boundsBottom;

    //the camera responsible for seeing the UI elements
    public Camera UICam;

    /// <summary>
    /// The edges are screen pixels written straight into transform.position, e.g. left 0, right
    /// 1920, bottom 0 and top 1080 for a camera filling a 1920x1080 screen. Until the short delay
    /// ends, each static still holds 0.
    /// </summary>
    public IEnumerator Start()
    {
        //wait for screen properties to be calculated (necessary for other screen sizes)
        yield return new WaitForSeconds(.01f);

        //left side
        if (whichOne == 1)
        {
            //finding the left most point by multiplying screen width by 0 (meaning it's all the way to the left side)
            float screenPos = UICam.ViewportToScreenPoint(new Vector3(0, 0, 0)).x;
            //storing the numbers necessary for the new location
            Vector3 tempPos = transform.position;
            //new location is basically the same except there's a new x position for the line
            tempPos.x = screenPos;
            //new position is assigned
            transform.position = tempPos;
            //storing the number to be used elsewhere
            boundsLeft = transform.position.x;
        }
        //right side
        if (whichOne == 2)
        {
            //finding the right most point by multiplying screen width by 1 (meaning it's all the way to the right side)
            float screenPos = UICam.ViewportToScreenPoint(new Vector3(1, 0, 0)).x;
            //storing the numbers necessary for the new location
            Vector3 tempPos = transform.position;
            //new location is basically the same except there's a new x position for the line
            tempPos.x = screenPos;
            //new position is assigned
            transform.position = tempPos;
            //storing the number to be used elsewhere
            boundsRight = transform.position.x;
        }
        //top
        if (whichOne == 3)
        {
            //finding the top most point by multiplying screen height by 1 (meaning it's all the way to the top)
            float screenPos = UICam.ViewportToScreenPoint(new Vector3(0, 1, 0)).y;
            //storing the numbers necessary for the new location
            Vector3 tempPos = transform.position;
            //new location is basically the same except there's a new y position for the line
            tempPos.y = screenPos;
            //new position is assigned
            transform.position = tempPos;
            //storing the number to be used elsewhere
            boundsTop = transform.position.y;
        }
        //bottom
        if (whichOne == 4)
        {
            //finding the bottom most point by multiplying screen height by 0 (meaning it's all the way to the bottom)
            float screenPos = UICam.ViewportToScreenPoint(new Vector3(0, 0, 0)).y;
            //storing the numbers necessary for the new location
            Vector3 tempPos = transform.position;
            //new location is basically the same except there's a new y position for the line
            tempPos.y = screenPos;
            //new position is assigned
            transform.position = tempPos;
            //storing the number to be used elsewhere
            boundsBottom = transform.position.y;
        }
    }
}
