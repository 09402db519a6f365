using UnityEngine;

public class HelliRotor : MonoBehaviour {
	public float rotationsPerMinute;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// One rpm is 360 degrees per 60 s, so 6 degrees per second; 300 rpm spins 1800 degrees per
		// second.
		this.transform.Rotate( new Vector3(0, 6.0f * rotationsPerMinute * Time.deltaTime, 0) );
	}
}
