/*
 * Each frame shows the distance between aa and bb, doubled and truncated, in feet; 3.7 units reads
 * "7 Feet".
 */
using UnityEngine;

public class test : MonoBehaviour {
	
	
	
	GameObject aa,bb;
	float distance;
	GUIText distance_Txt;
	void Start () {
		aa=GameObject.Find("aa");
		bb=GameObject.Find("bb");
		distance_Txt=GameObject.Find("distanceTxt").guiText;
		
	}
	
	void Update () {
		
		distance = Vector3.Distance(aa.transform.position,bb.transform.position);
		distance = distance*2;
		distance_Txt.text="Distance:"+(int)distance+" Feet";
		
	}
}
