/*
 * Hides its parent object on button click, but only while isbool is true. Start also publishes the
 * component as the static _instance, so whichever instance starts last wins.
 */
using UnityEngine;

public class saidaojili : MonoBehaviour {
	public static saidaojili _instance;
	public bool isbool;
	private void Start()
	{ _instance = this;
		
		GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
		{
			OnClick();
		});
	}
	public void OnClick() {
		if (!isbool) {
			return;}
		transform.parent.gameObject.SetActive(false);
	}
}
