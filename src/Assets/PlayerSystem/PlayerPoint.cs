/*
 * Places its object at the camera viewport centre and instantiates the player prefab held by
 * GameInit.
 */
using UnityEngine;

public class PlayerPoint : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}


    public void SetPosition()
    {
        this.SetPosition(this.transform, 0.5f, 0.5f);  
    }
    public GamePlayer CreatPlayer()
    {
        var pre = Instantiate(GameInit.Instance.prefab_GamePlayer);
        return pre;
    }
    private void SetPosition(Transform _tran, float x, float y)
    {
        // Depth equals the camera's distance from z=0, so a camera at z=-10 puts the point on the
        // z=0 plane.
        _tran.position = GameInit.Instance.gameCamera.ViewportToWorldPoint(new Vector3(x, y, Mathf.Abs(GameInit.Instance.gameCamera.transform.position.z)));
    }
    
}
