using UnityEngine;
using DD;
using DG.Tweening;

public class StartMgr : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Loads "main" after a DelayCall delay of 2. This screen does nothing else.
		this.DelayCall (2, () => 
			{
				DDLoadLevel.LoadRoot("main");
			});

	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
