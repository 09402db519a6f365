using UnityEngine;

/// <summary>
/// Has no behaviour; the empty Start and Update do nothing.
/// </summary>
public class SparkStateToggle : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
