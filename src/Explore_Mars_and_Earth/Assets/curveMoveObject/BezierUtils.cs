using UnityEngine;

public class BezierUtils
{
    private static Vector3 CalculateCubicBezierPoint(float t, Vector3 p0,Vector3 p1, Vector3 p2)
    {
        float f1 = 1 - t;
        float f2 = t * t;
        float f3 = f1 * f1;
        Vector3 finalPos = f3 * p0;
        finalPos += 2 * f1 * t * p1;
        finalPos += f2 * p2;
        return finalPos;
    }
    public static Vector3[] GetBeizerList(Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint, int segmentNum)
    {
        Vector3[] path = new Vector3[segmentNum];
        for (int i = 1; i <= segmentNum; i++)
        {
            float f = (float)i/ (float)segmentNum;
            Vector3 finalPos = CalculateCubicBezierPoint(f, startPoint, controlPoint, endPoint);
            path[i-1] = finalPos;
        }
        return path;
    }
}
