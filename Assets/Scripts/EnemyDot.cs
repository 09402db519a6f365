using UnityEngine;

public class EnemyDot : MonoBehaviour {
	public	Transform enemyDot;
	public	Vector3 vec;

	// Use this for initialization
	void Start () {

		}
	
	// Update is called once per frame
	void Update () {
		// I used the script to fix the enemies dots in their positions
		vec.x = enemyDot.position.x;

		// Only x follows enemyDot; y and z keep the dot's placed values.
		transform.position = new Vector3 (vec.x, transform.position.y, transform.position.z);




		
		
	
	}
}
