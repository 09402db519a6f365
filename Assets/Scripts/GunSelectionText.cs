using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it only adds the component.
/// </summary>
public class GunSelectionText : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
