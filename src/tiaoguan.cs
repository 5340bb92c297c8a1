/*
 * Subscribes the sibling Button's click event to OnClick in Start.
 */
using UnityEngine;

public class tiaoguan : MonoBehaviour {
	private void Start()
	{
		GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
		{
			OnClick();
		});
	}
	public void OnClick() {
	
	}
}
