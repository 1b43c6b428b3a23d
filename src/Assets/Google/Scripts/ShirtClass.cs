/*
 * Holds a shirt prefab's torso, logo and four arm-segment transforms, found by child name in the
 * constructor, plus the chosen shirt index, logo coordinates and a byte RGB colour.
 */
using UnityEngine;

public class ShirtClass {
	public GameObject shirtPrefab;
	
	public Transform torso;
		public Transform shirt;
		public Transform logo;
	public Transform upperArmL;
	public Transform upperArmR;
	public Transform forearmL;
	public Transform forearmR;
	
	public int curShirt = 0;
		public Vector2 curLogo; 

	public byte 	shirtColRed;
	public byte		shirtColBlue;
	public byte		shirtColGreen;
	
	public ShirtClass(GameObject myShirt) {
		shirtPrefab = myShirt;
		
		torso = myShirt.transform.FindChild("torso").transform;
			// logo is searched under torso rather than the prefab root.
			logo = torso.transform.FindChild("logo").transform;
		
		upperArmL = myShirt.transform.FindChild("upperLeft").transform;
		upperArmR = myShirt.transform.FindChild("upperRight").transform;
		forearmL = myShirt.transform.FindChild("lowerLeft").transform;
		forearmR = myShirt.transform.FindChild("lowerRight").transform;
	}
}
