using UnityEngine;
using UnityEngine.UI;
public class StageText : MonoBehaviour {
	public Text stage1Text;
	private float time = 60;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Counts frames, not seconds, so the label hides after about 60 frames.
		time--;
		if (time < 0) {
			stage1Text.enabled = false;
		}
	}
}
