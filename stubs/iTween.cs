// A small replacement of the iTween tween library, for the one call the game makes: MoveTo on y
// (local with "islocal") over "time" seconds, eased in and out on a sine, then "oncomplete" sent to
// "oncompletetarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType {
		easeInOutSine
	}

	Hashtable args;
	float from, elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		target.AddComponent<iTween> ().args = args;
	}

	bool isLocal { get { return args.ContainsKey ("islocal") && (bool)args ["islocal"]; } }

	void Start () {
		from = isLocal ? transform.localPosition.y : transform.position.y;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float done = Math.Min (1, elapsed / (float)args ["time"]);
		float y = from + ((float)args ["y"] - from) * (float)(1 - Math.Cos (Math.PI * done)) / 2;
		Vector3 place = isLocal ? transform.localPosition : transform.position;
		place.y = y;
		if (isLocal)
			transform.localPosition = place;
		else
			transform.position = place;
		if (done < 1)
			return;
		Destroy (this);
		if (args.ContainsKey ("oncomplete"))
			((GameObject)args ["oncompletetarget"]).SendMessage ((string)args ["oncomplete"]);
	}
}
