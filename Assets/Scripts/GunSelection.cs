/*
 * Runs the gun-selection screen. Left and right taps step through Guns, showing one at a time; buy
 * unlocks the shown gun when the saved score passes its price; select loads the next scene only
 * for an unlocked gun; back loads scene 0. Unlock state is stored in PlayerPrefs as "Gun" plus the
 * index set to 1, and Update reads it every frame to drive the lock icon, the buy button and
 * IscurrentGunLocked.
 */
using UnityEngine;

public class GunSelection : MonoBehaviour {

	public TextMesh txTotalSocre;

	public GameObject Locked;
	public GameObject[] Guns;

	private int Currentindex;
	private bool IscurrentGunLocked;
	private int Totalscore;
	
	private int[] gunPoints;
	private int shownGun;
	
	public GameObject right;
	public GameObject left;	
	RaycastHit hit;
	public GameObject Select;
	public GameObject buyButton;
	public GameObject backButton;
	public AudioClip buttonClick;
	
	// Use this for initialization
	void Start () {

		Time.timeScale =1f;
		txTotalSocre.text = "Total Score = "+ PlayerPrefs.GetInt("Score").ToString();
		Totalscore = PlayerPrefs.GetInt("Score");
		// Prices by gun index: gun 0 is free and gun 1 costs 2500 points.
		gunPoints = new int[]{0,2500};
		for (int i =1;i<Guns.Length;i++)
		{
			Guns[i].SetActive(false);
		}
		
		IscurrentGunLocked = false;
		Currentindex=0;
		
		// shownGun is 0 here, so gun 0 is marked unlocked on every open.
		PlayerPrefs.SetInt("Gun" + shownGun,1);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			AdMob.showInterstitial ();
		}
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonDown (0)) 
			if(Physics.Raycast(ray, out hit))
		{
			audio.PlayOneShot(buttonClick);
		if(hit.collider.gameObject == left)
			{
					// Gun Pass is saved as 0 after a left tap and 1 after a right tap, whether or
					// not the index moved.
					PlayerPrefs.SetInt("Gun Pass", 0);
				if (Currentindex > 0) {
					Guns [Currentindex].SetActive (false);
					Currentindex--;
					Guns [Currentindex].SetActive (true);
				shownGun = Currentindex;

				}

			}
			
				if(hit.collider.gameObject == right)
		{
					PlayerPrefs.SetInt("Gun Pass", 1);
					if (Currentindex < Guns.Length - 1) {
						Guns [Currentindex].SetActive (false);
						Currentindex++;
						Guns [Currentindex].SetActive (true);
					
						 if(Currentindex>0)
						   {
						shownGun = Currentindex;
						}

				}



				}
								
								
				if(hit.collider.gameObject == Select)
				{
					AdMob.showInterstitial ();
					
					

					if(!IscurrentGunLocked)
					{
						Application.LoadLevel(Application.loadedLevel+1);
					}

					
				}
				if(hit.collider.gameObject ==buyButton)
				{
					CheckLocked(shownGun);
					Debug.Log (shownGun);
				}
			
				if(hit.collider.gameObject == backButton)
				{
					AdMob.showInterstitial ();
					Application.LoadLevel(0);
				}
			}


		// Runs after the tap handling, so a purchase made this frame shows at once.
		if(PlayerPrefs.GetInt("Gun" + shownGun) == 1)
		{
			Locked.SetActive (false);
			buyButton.SetActive(false);
			IscurrentGunLocked = false;
		}else{
			IscurrentGunLocked = true;
			buyButton.SetActive (true);
			Locked.SetActive (true);
		}


		
	}
	
	private void CheckLocked(int current)
	{
		
		// The score must be strictly higher: 3000 unlocks gun 1, but 2500 does not. Gun 0 is never
		// bought here because current must exceed 0.
		if (Totalscore > gunPoints[current] && current>0)
		{
			Debug.Log("here");
			IscurrentGunLocked = false;
			PlayerPrefs.SetInt("Gun" + shownGun,1);

		}
		else
		{
			IscurrentGunLocked = true;
		}
	}
}
