/*
 * Defines three EventArgs carriers, each holding one changed value of a coordinate view: its pixel
 * rectangle, its X and Y scale, or its zero point, all set once by the constructor.
 */
using System;
using UnityEngine;


public class DD_CoordinateRectChangeEventArgs : EventArgs
{
    /// <summary>
    /// Stored exactly as passed; the constructor neither checks nor clamps the rectangle.
    /// </summary>
    public Rect viewRectInPixel;

    public DD_CoordinateRectChangeEventArgs(Rect newRect)
    {
        viewRectInPixel = newRect;
    }
}
public class DD_CoordinateScaleChangeEventArgs : EventArgs
{
    public float scaleX;
    public float scaleY;

    public DD_CoordinateScaleChangeEventArgs(float scaleX, float scaleY)
    {
        this.scaleX = scaleX;
        this.scaleY = scaleY;
    }
}

public class DD_CoordinateZeroPointChangeEventArgs : EventArgs
{
    public Vector2 zeroPoint;

    public DD_CoordinateZeroPointChangeEventArgs(Vector2 zeroPoint)
    {
        this.zeroPoint = zeroPoint;
    }
}
