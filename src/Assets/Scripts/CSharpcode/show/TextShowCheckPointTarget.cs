using UnityEngine;
using UnityEngine.UI;

public class TextShowCheckPointTarget : MonoBehaviour {
	public Text text;

	// Use this for initialization
	void Start () {

		DD.DDEvent.AddListener (this, GameEventType.CP_CheckPoint更新, ShowInfo);
		// Called once directly so the target shows before the first checkpoint event.
		ShowInfo (null);
	}
	
	// Update is called once per frame
	void Update () {

	}

	private void ShowInfo (object obj)
	{
		text.text = GameUpdateCenter.GetCheckPoint关卡目标 ().ToString ();
	}
}
