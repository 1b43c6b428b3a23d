/*
 * The constructor wraps four given objects in their part classes, and the six colour bytes start
 * at zero.
 */
using UnityEngine;

//one puppet: its head, shirt, pants, head accessory and shoe colours
public class MyPuppets {
	public Head head;
	public ShirtClass shirt;
	public PantsClass pants;
	public HeadAccessoryClass headAcc;

	public byte 	shoeColRed;
	public byte		shoeColGreen;
	public byte		shoeColBlue;

	public byte 	lacesColRed;
	public byte		lacesColGreen;
	public byte		lacesColBlue;

	public MyPuppets(GameObject myHead, GameObject myShirt, GameObject myPants, GameObject myAcc) {
		head = new Head(myHead);
		shirt = new ShirtClass(myShirt);
		pants = new PantsClass(myPants);
		headAcc = new HeadAccessoryClass(myAcc);
	}
}
