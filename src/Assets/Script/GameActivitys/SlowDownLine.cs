/*
 * Stretches a LineRenderer from its first point to the player. A raycast limited to layer 12 finds
 * the hit point, and a tail object is pinned there and parented to the player once; afterwards the
 * line end tracks the tail. The pool hooks reset the line and take the tail back.
 */
using DD;
using UnityEngine;

public class SlowDownLine : MonoBehaviour
{
    public GameObject tail;
    public LineRenderer line;
    private bool setPos;
    private Vector3 recordV3 = Vector3.zero;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SetEndPos()
    {
        Vector2 playerPos = new Vector2(GameInit.Instance.player.transform.position.x,
            GameInit.Instance.player.transform.position.y);
        Vector2 pos = new Vector2(line.GetPosition(0).x, line.GetPosition(0).y);
        Vector2 dir = playerPos - pos;

        Ray2D ray = new Ray2D(pos, dir);
        RaycastHit2D hit =
            Physics2D.Raycast(ray.origin, ray.direction, 100, 1 << 12);

        Debug.DrawRay(ray.origin, ray.direction, Color.red);

        if (hit.collider != null)
        {
            if (hit.transform.gameObject.CompareTag("Player"))
            {
                // setPos limits pinning to the first hit, so later calls only follow the tail as
                // the player moves.
                if (!setPos)
                {
                    tail.transform.position = hit.point;
                    tail.transform.SetParent(GameInit.Instance.player.transform);
                    float angle = 0;
                    // -dir points from the player back to the line start. A start directly above
                    // gives (0, 1), 90 degrees from right about forward, so the tail faces up;
                    // directly below gives 90 degrees from left about back, so it faces down.
                    if (-dir.y > 0)
                    {
                        angle = Vector2.Angle(Vector2.right, -dir.normalized);
                        tail.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
                    }
                    else
                    {
                        angle = Vector2.Angle(Vector2.left, -dir.normalized);
                        tail.transform.rotation = Quaternion.AngleAxis(angle, Vector3.back);
                    }

                    setPos = true;
                }

                line.SetPosition(1, tail.transform.position);
            }
        }
    }

    void OnSpawned()
    {
        setPos = false;
        recordV3 = Vector3.zero;
        DD.DDLog.Log("对象池重置");

        line.SetPosition(0, Vector3.zero);
        line.SetPosition(1, Vector3.zero);
    }

    void OnDespawned()
    {
        // Taking the tail back keeps it from staying on the player after despawn.
        tail.transform.SetParent(transform);
        line.SetPosition(0, Vector3.zero);
        line.SetPosition(1, Vector3.zero);
    }
}
