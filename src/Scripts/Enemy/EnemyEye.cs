/*
 * Moves an eye part toward the player every frame, then clamps its local position into a small box
 * that Awake chooses from the object's name.
 */
using UnityEngine;

public class EnemyEye : MonoBehaviour
{
    float left;
    float right;
    float up;
    float down;
    float rate = 0.5f;
    /// <summary>
    /// left and right start at 0, so -= and += simply set them. For example, eye1 gets x in [-0.28,
    /// -0.22] and y in [0.2, 0.25]. A name that matches no branch leaves every bound at 0, which
    /// pins the eye at local (0, 0).
    /// </summary>
    private void Awake()
    {
        if (gameObject.name == "eye1")
        {
            left -= 0.28f;
            right -= 0.22f;
            up = 0.25f;
            down = 0.2f;
        }
        else if (gameObject.name == "eye2")
        {
            left -= 0.16f;
            right -= 0.1f;
            up = 0.28f;
            down = 0.23f;
        }
        else if (gameObject.name == "eye3")
        {
            left += 0.1f;
            right += 0.18f;
            up = 0.28f;
            down = 0.22f;
        }
        else if (gameObject.name == "eye4")
        {
            left += 0.22f;
            right += 0.28f;
            up = 0.23f;
            down = 0.18f;
        }
        else if (gameObject.name == "InSideEye")
        {
            left = -0.2f;
            right = 0.2f;
            up = 0;
            down = -0.1f;
            rate = 1;
        }
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Vector2 toPlayer = GameInit.Instance.player.transform.position - this.transform.position;
        toPlayer = toPlayer.normalized;
        // Speed is rate units per second: 0.5 by default, or 1 for InSideEye.
        transform.Translate(toPlayer * Time.deltaTime * rate);
        CheckPosition();
    }

    void CheckPosition()
    {
        // Each axis is clamped on its own, so the eye can slide along an edge of the box while it
        // is pinned on the other axis.
        var localPos = transform.localPosition;
        float x = localPos.x;
        float y = localPos.y;
        if (x < left)
        {
            x = left;
        }
        if (x > right)
        {
            x = right;
        }
        if (y > up)
        {
            y = up;
        }
        if (y < down)
        {
            y = down;
        }
        transform.localPosition = new Vector3(x, y, localPos.z);
    }
}
