/*
 * Plain class wrapping an ArrayList seeded with the constructor's name; AddInlist appends five
 * numbered strings.
 */
using UnityEngine;
using System.Collections;

public class NewBehaviourScript {

   public ArrayList  arrayList;
public NewBehaviourScript(string name)
{
	arrayList = new ArrayList()  ;	
	
	arrayList.Add(name);
	
		

	
 	
}
	public  void AddInlist(){
		for(int i =0 ; i < 5;i++)
			arrayList.Add("alex" + i.ToString());
	
	}
}
