using UnityEngine;

public class SceneMove : MonoBehaviour
{

	private AudioSource sound01;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
