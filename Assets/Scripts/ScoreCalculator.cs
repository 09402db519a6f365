/*
 * Adds 300 points per head shot and floats a head-shot marker upward from its saved position for
 * two seconds. iTween then calls Disappear on this object, which hides the marker.
 */
using UnityEngine;

public class ScoreCalculator : MonoBehaviour {
		private int Score;
		public GameObject HeadShotScore;
		private Vector3 StartPosition;

		// Use this for initialization
		void Start () {
		// Saved once, so every head shot restarts the marker from the same place even if a tween
		// is still running.
		StartPosition=HeadShotScore.transform.localPosition;
}
	public void ScoreCalculate()
	{
	}
	public void ScoreCalculateHeadShot()
	{
		Score=Score+300;
		HeadShotScore.transform.localPosition=StartPosition;
		HeadShotScore.SetActive(true);
		iTween.MoveTo(HeadShotScore,iTween.Hash("y", 15.25125f, "islocal", true, "time",2f, "easetype", iTween.EaseType.easeInOutSine,  "oncomplete", "Disappear", "oncompletetarget", transform.gameObject));

	}
    private void OnGUI()
    {
    }
	
	
	void Disappear()
	{
		HeadShotScore.SetActive(false);

	}
}
