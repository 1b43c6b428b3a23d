/*
 * Holds a pants prefab with its hip and four leg child transforms, plus the chosen pants index and
 * colour channels.
 */
using UnityEngine;

public class PantsClass {
	public GameObject pantsPrefab;
	
	public Transform hips;
	public Transform lowerLeftLeg;
	public Transform lowerRightLeg;
	public Transform upperRightLeg;
	public Transform upperLeftLeg;

	public int curPants = 0;

	public byte 	pantsColRed;
	public byte		pantsColBlue;
	public byte		pantsColGreen;
	
	//setup references to body parts
	public PantsClass(GameObject myPants) {
		pantsPrefab = myPants;
		
		// Each child name must match the prefab exactly, or FindChild returns null and the
		// .transform access throws.
		hips = pantsPrefab.transform.FindChild("hips").transform;
		
		lowerLeftLeg = pantsPrefab.transform.FindChild("lowerLeft").transform;
		lowerRightLeg = pantsPrefab.transform.FindChild("lowerRight").transform;
		upperLeftLeg = pantsPrefab.transform.FindChild("upperLeft").transform;
	    upperRightLeg = pantsPrefab.transform.FindChild("upperRight").transform;
	}
}
