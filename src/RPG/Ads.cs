using UnityEngine;

public class Ads : MonoBehaviour {

	public static UnityADS MyUnityADS;

	// Use this for initialization
	void Start () {
		// Also stored on MyTools, so other scripts reach this same component through either class.
		MyUnityADS = gameObject.AddComponent<UnityADS>();
		MyTools.MyUnityADS = MyUnityADS;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
