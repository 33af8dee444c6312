/*
 * Wanders an object slowly at random inside a local-space box chosen by the object's name.
 * LeftOpen gets x -20..-1 and y 3..24, and RightOpen gets x 5..24 and y 5..22. Any other name
 * leaves every bound at 0 and pins the object to its local origin.
 */
using UnityEngine;
using UnityEngine.UI;

public class openEyeMove : MonoBehaviour
{
    private float left;
    private float right;
    private float up;
    private float down;

    private Vector2 dir;
    private float time;
    private float rate = 0.05f;

    // Start is called before the first frame update
    void Start()
    {
        if (gameObject.name == "LeftOpen")
        {
            left = -20;
            right = -1;
            up = 24;
            down = 3;
        }
        else if (gameObject.name == "RightOpen")
        {
            left = 5;
            right = 24;
            up = 22;
            down = 5;
        }

        dir = new Vector2(Random.Range(-1f, 1f), Random.Range(-1f, 1f));
    }

    // Update is called once per frame
    void Update()
    {
        // A new random direction is drawn every second, and normalizing keeps the speed at 0.05
        // units per second whatever the draw.
        time += Time.deltaTime;
        if (time >= 1)
        {
            dir = new Vector2(Random.Range(-1f, 1f), Random.Range(-1f, 1f));
            time = 0;
        }

        dir = dir.normalized;
        transform.Translate(dir * Time.deltaTime * rate);

        CheckPosition();
    }

    void CheckPosition()
    {
        Vector3 curV3 = transform.localPosition;
        float x = curV3.x;
        float y = curV3.y;

        if (x < left)
            x = left;
        if (x > right)
            x = right;

        if (y > up)
            y = up;
        if (y < down)
            y = down;

        transform.localPosition = new Vector3(x, y, curV3.z);
    }
}
