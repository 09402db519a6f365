/*
 * Counts seconds since level load, minus paused intervals, and shows the whole number on the
 * "TimerDisplay" TextMesh. The start field is the zero point, and pause/resume add paused time to
 * paused_seconds. Toggle returns true each time timeDelay has elapsed since its last true result.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
	
	bool isStarted;
	bool isPaused;
	float timeDelay;
	GameObject TimeForDisplay;
	TextMesh TM;
	double start = -1;
	double startTime = -1;    
	double seconds = -1;  
	double start_paused_seconds = -1;
	double paused_seconds = -1;
	
	public void reset()
	{
		isStarted = false;
		
		start_paused_seconds = 0;
		paused_seconds      = 0;
		isPaused = false;
		
		start = Time.timeSinceLevelLoad;
		startTime = 0;
	}
	void Update(){
		// Toggle brings seconds up to date; the text shows them every frame, whether or not it fires.
		Toggle();
		int s=(int)seconds;
		TM.text=s+"Seconds";
	}
	
	public void Start()
	{
		TimeForDisplay=GameObject.Find("TimerDisplay");
		TM=TimeForDisplay.GetComponent<TextMesh>();
		reset();
		startTime = 0;
		start = Time.timeSinceLevelLoad;
		
		isStarted = true;
		isPaused = false;
	}
	
	public void pause()
	{
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused = true;
	}
	
	public void resume()
	{
		isPaused = false;
		paused_seconds += Time.timeSinceLevelLoad- start_paused_seconds;
	}
	
	public void SetTimeDuration(float t)
	{
		timeDelay = t;
	}
	
	public void Increment(float t)
	{
		start += t;
		// Moving start later shortens elapsed time. If start would pass the current time, the
		// count would go negative, so the timer resets instead.
		if(start > Time.timeSinceLevelLoad) {
			reset();
		}
	}
	
	public void Decrement(float t)
	{
		start -= t;
		if(start < 0)
		{
			reset();
		}
	}
	
	public int GetElapsedTime() {    
		if(!isPaused) {
			// Example: 10 s since load, start 2 and 3 paused seconds give 10 − 2 − 3 = 5.
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;  
			return (int) (seconds);             
		}
		else {
			// While paused, the last computed value is returned, so the display stays frozen.
			return (int)(seconds);    
		}
	}
	public float GetElapsedSeconds()
	{     
		if(!isPaused) {
			seconds = (Time.timeSinceLevelLoad - start) - paused_seconds;     
			return (float)(seconds);  
		}
		else {
			return (float)(seconds);    
		}	
		
	}
	
	public bool Toggle()
	{
		if (!isPaused) {
			seconds = (Time.timeSinceLevelLoad - start) - paused_seconds;
			// If SetTimeDuration is never called, timeDelay stays 0 and this returns true on every
			// unpaused call.
			if ((seconds - startTime) >= timeDelay)
			{
				startTime = seconds; 
				return true;
			}
			else {
				return false;
			}
		}
		else {
			return false;
		}
	}
}
