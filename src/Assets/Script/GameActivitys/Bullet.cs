/*
 * While move is set, moves a pooled bullet with its Rigidbody2D each physics step. It follows dir
 * until it is 1.5 units above startPos, then goes straight up at the same speed. It returns to the
 * pool once above GameInit's up limit.
 */
using UnityEngine;
using DG.Tweening;

public class Bullet : MonoBehaviour
{
    public Vector3 dir;
    public Rigidbody2D rigi;
    private float speed = 18;
    public bool move;
    public Vector3 target;
    public Vector3 startPos;

    private int frameCounter;

    // Start is called before the first frame update
    void Start()
    {
        rigi = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    private void FixedUpdate()
    {
        Move();
    }

    void Update()
    {
    }

    void Move()
    {
        if (!move)
        {
            return;
        }

        HandleBullet();

        // Time.deltaTime inside FixedUpdate returns the fixed step, so each step moves speed (18)
        // times that step.
        if (rigi.transform.position.y - startPos.y < 1.5f)
        {
            frameCounter++;
            rigi.MovePosition(rigi.transform.position + dir * speed * Time.deltaTime);
        }
        else
        {
            rigi.MovePosition(rigi.transform.position + Vector3.up * speed * Time.deltaTime);
        }
    }

    public void SetVelocity()
    {
        rigi = GetComponent<Rigidbody2D>();
        rigi.velocity = dir * 10;
    }

    private void ChangeDirX()
    {
        if (dir.x < 0)
        {
            dir.x += Time.fixedDeltaTime * 1;
        }
        else if (dir.x > 0)
        {
            dir.x -= Time.fixedDeltaTime * 1;
        }
        else if (dir.x == 0)
        {
            return;
        }
        else
        {
            dir.x = 0;
            return;
        }
    }

    private void ChangeDirY()
    {
        if (dir.y < 1)
        {
            dir.y += Time.fixedDeltaTime * 20;
        }
        else if (dir.y == 1)
        {
            return;
        }
        else
        {
            dir.y = 1;
            return;
        }
    }

    void HandleBullet()
    {
        // Clearing move, dir and the counter before despawning means a reused bullet stays still
        // until a spawner sets them again.
        if (rigi.transform.position.y > GameInit.Instance.up)
        {
            move = false;
            frameCounter = 0;
            dir = Vector3.zero;
            GamePool.DaltelioDespawn(this);
        }
    }
}
