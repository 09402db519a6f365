using UnityEngine;

 [System.Serializable]
 public class messageprint : MonoBehaviour {
 	
 	private float SW;
 	private float SH;
 	public Texture message;
 	public Transform cubepoint;
 	public Transform Player;
 	public bool displaymessage;
 	public GUISkin guiSkin;
	
 	// Unity refuses the screen size to a constructor, so it is read in Awake.
 	void Awake ()
 	{
 		 SW =Screen.width;
 		 SH =Screen.height;
 	}
 	// Use this for initialization
 	void Start () {
 		displaymessage = false;
 	}
	
 	// Update is called once per frame
 	void Update () {
 		// The message shows only while the player is within 10 units of cubepoint, checked every
 		// frame.
 		float dis =Vector3.Distance(Player.transform.position,cubepoint.transform.position);
		
 		if(dis < 10)
 		{
 			displaymessage = true;
 		}
 		else
 		{
 			displaymessage = false;
 		}
 	}
 	void OnGUI()
 	{
 		if(displaymessage)
 			{
 				// The x position also scales with SH, so placement follows screen height only.
 				GUI.DrawTexture(new Rect(SH *0.525f,SH * 0.15f,SH * 0.65f,SH*0.2f),message);
 			}
	
 	}
 }
