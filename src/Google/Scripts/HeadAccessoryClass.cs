/*
 * Wraps a head-accessory prefab with its selected index and byte RGB colour.
 */
using UnityEngine;

public class HeadAccessoryClass {
	public GameObject accPrefab;
	
	public int curAcc = 0;

	public byte 	accColRed;
	public byte		accColBlue;
	public byte		accColGreen;

	public HeadAccessoryClass(GameObject myAcc) {
		accPrefab = myAcc;
	}
}
