/*
 * Types a message into TM one prefix at a time, every 0.1 seconds with a typewriter click, then
 * hides the text after two more seconds.
 */
using UnityEngine;
using System.Collections;

public class MessageText : MonoBehaviour {
	public TextMesh TM;
	string[] Message;
	int counter;
	public AudioClip typeWriterSound;
	// Use this for initialization
	void Start () {
		Message = new string[26] {"R","Re","Res","Resc","Rescu","Rescue","Rescue ","Rescue t","Rescue th","Rescue the","Rescue the ","Rescue the A","Rescue the Ar",
		"Rescue the Are","Rescue the Area","Rescue the Area ","Rescue the Area f","Rescue the Area fr","Rescue the Area fro",
		"Rescue the Area from","Rescue the Area from ","Rescue the Area from E","Rescue the Area from En",
		"Rescue the Area from Ene","Rescue the Area from Enem","Rescue the Area from Enemy"};

		StartCoroutine ("WriteText");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator WriteText()
	{
		yield return new WaitForSeconds (.1f);
		if (counter < Message.Length) {
			TM.text = Message [counter];
			counter++;
			audio.PlayOneShot(typeWriterSound);
			Debug.Log ("writing text");
			// Each step starts a fresh WriteText instead of looping, and counter carries progress
			// between runs, so 26 prefixes take about 2.6 seconds.
			StartCoroutine("WriteText");
		} else {
			yield return new WaitForSeconds(2f);
			StopCoroutine("WriteText");
			TM.gameObject.SetActive(false);
			
		}
	}
}
