using UnityEngine;

public class destroy : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Removes this object 0.4 seconds after it appears, for short-lived effects.
		Object.Destroy(gameObject, 0.4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
