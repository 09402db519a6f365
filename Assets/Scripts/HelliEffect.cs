using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Collects every other component at Start; Enter disables each MonoBehaviour among them.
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
				}else if(c is MonoBehaviour)
				{
					MonoBehaviour mb = (MonoBehaviour)c;
					 mb.enabled = false;
					Debug.Log(mb.name);
				}

			}

			


		}
	}
}
