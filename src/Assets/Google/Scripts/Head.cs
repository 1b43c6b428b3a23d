using UnityEngine;

//headclass variables
public class Head {
	public GameObject headPrefab;
	
	public Transform head;
	public Transform face;
	
	public int curHead;
	public int curSkin;
	
	public Vector2 curEyes = new Vector2(0,0);
	public Vector2 curMouth = new Vector2(0,0);
	public Vector2 curEyebrows = new Vector2(0,0);
	
	//assigns headprefab to our headclass head variable
	//find nested objects and child objects
	public Head(GameObject myHead) {
		headPrefab = myHead;		
		
		face = headPrefab.transform.FindChild("Face").transform;
		head = face.transform.FindChild("Head").transform;
	}
}
