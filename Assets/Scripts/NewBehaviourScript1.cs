using System.Collections;
using UnityEngine;

public class NewBehaviourScript1 : MonoBehaviour {
	public NewBehaviourScript newBeh ;
	private int m ;
	// Use this for initialization
	void Start () {
			newBeh = new NewBehaviourScript("Alex And Sam in love");


	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetKeyDown("return"))
		{
			// On Enter, prints the first list entry.
			Debug.Log(newBeh.arrayList[0]);
		
		
		}
	}
	void GetList(ArrayList arraylist)
	{
		// Prints the first m entries; m must not exceed the list's Count.
		for(int i =0 ; i<m ;i++)
		{
			Debug.Log(arraylist[i].ToString());
		
		}
		
		
	}
}
