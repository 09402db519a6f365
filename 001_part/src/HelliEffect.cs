using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Collects every other component at Start; Enter disables a MonoBehaviour for each non-Transform
/// entry.
/// </summary>
public class HelliEffect : MonoBehaviour {
	public List<Component> components;
	// Use this for initialization
	void Start () {
		components = new List<Component>();

		foreach (var c in GetComponents<Component>())
		{
			if (c != this)
			{
					components.Add(c);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("return"))
		{
		
			foreach (var c in components)
			{
				if(c.GetType() == typeof(Transform))
				{
					Debug.Log("Transform is here");
				}else
				{
					// This looks up a MonoBehaviour on the same GameObject, not the component c
					// itself.
					MonoBehaviour mb = c.GetComponent<MonoBehaviour>();
					 mb.enabled = false;
					Debug.Log(mb.GetComponent<MonoBehaviour>().name);
				}

			}

			


		}
	}
}
