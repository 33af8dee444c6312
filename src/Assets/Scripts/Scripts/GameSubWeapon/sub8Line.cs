/*
 * Keeps a two-point LineRenderer stretched between the start and end transforms every frame. It
 * also flickers the line by toggling the material's texture offset between 0.5 up and zero every
 * 0.1 seconds.
 */
using UnityEngine;

public class sub8Line : MonoBehaviour {
    public LineRenderer line;
    public Transform start,end;
    int counter = 0;
    float timer = 0f;
    float rate = 0.1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        timer = timer + Time.deltaTime;
        if (timer >= rate) {
            timer = 0f;
            counter++;
            // Wrapping to zero keeps the counter from overflowing, so the even/odd toggle
            // continues.
            if (counter >= int.MaxValue) {
                counter = 0;
            }
            if(counter % 2 == 0){
                line.material.mainTextureOffset = Vector2.up * 0.5f;
            }else{
                line.material.mainTextureOffset =  Vector2.zero;
            }
        }
        line.SetPosition (0, start.position);
        line.SetPosition (1, end.position);
	}
 }
