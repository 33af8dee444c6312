/*
 * Samples a quadratic Bézier curve at evenly spaced parameter steps and returns the points as a
 * path array.
 */
using UnityEngine;

public class BezierUtils
{
    private static Vector3 CalculateQuadraticBezierPoint(float t, Vector3 p0,Vector3 p1, Vector3 p2)
    {
        float u = 1 - t;
        float tt = t * t;
        float uu = u * u;
        Vector3 finalPos = uu * p0;
        finalPos += 2 * u * t * p1;
        finalPos += tt * p2;
        return finalPos;
    }
    public static Vector3[] GetBeizerList(Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint, int segmentNum)
    {
        Vector3[] path = new Vector3[segmentNum];
        // Sampling starts at i = 1, so the start point is left out and the last entry is exactly
        // the end point. With segmentNum 4, t takes 0.25, 0.5, 0.75 and 1, and a segmentNum of 0
        // returns an empty array.
        for (int i = 1; i <= segmentNum; i++)
        {
            float t = (float)i / segmentNum;
            path[i-1] = CalculateQuadraticBezierPoint(t, startPoint, controlPoint, endPoint);
        }
        return path;
    }
}
