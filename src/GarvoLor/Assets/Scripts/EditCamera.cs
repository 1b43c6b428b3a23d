/*
 * Moves this camera every frame toward a preset position and rotation chosen from the puppet
 * editor's current GUI state in PuppetEdit.curGui. Position is approached at a constant speed,
 * while rotation eases in by a fraction of the remaining angle.
 */
using UnityEngine;

public class EditCamera : MonoBehaviour
{
	public Transform cam;
	
	private PuppetEdit pupEdit;
	
	private float camSpeed, rotSpeed;
	
	private Vector3 startPos, head, upperBody, lowerBody, beginRot, headRot, upperRot, lowerRot;
	
	// Use this for initialization
	void Start ()
	{
		startPos = new Vector3(1.19f, 2.54f, -9.8f);
		head = new Vector3(1.69f, 5.6f, -1.96f);
		upperBody = new Vector3(0.6f, 3.06f, -2.29f);
		lowerBody = new Vector3(0.71f, 0.356f, -3.71f);
		
		// The starting rotation is saved here so that the fallback case in Update can return the
		// camera to it.
		beginRot = transform.rotation.eulerAngles;
		
		headRot = new Vector3(353.5f, 339.85f, 2.14f);
		lowerRot = new Vector3(7.22f, 1.12f, 0.14f);
		upperRot = Vector3.zero;
		
		// PuppetEdit is read from cam, not from this object, and Update uses it every frame, so
		// cam must carry that component.
		pupEdit = cam.GetComponent("PuppetEdit") as PuppetEdit;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Both speeds scale with frame time. At 60 fps, deltaTime is about 0.0167, so the camera
		// moves about 0.167 units per frame. Each frame the rotation closes about 3.3% of the gap
		// that is left, which makes it slow down as it nears the target.
		rotSpeed = 2 * Time.deltaTime;
		
		camSpeed = 10 * Time.deltaTime;
		if(pupEdit.curGui == "head" || pupEdit.curGui == "headBut" || pupEdit.curGui == "eyes" || pupEdit.curGui == "eyebrows" || pupEdit.curGui == "mouth" || pupEdit.curGui == "skin" || pupEdit.curGui == "headAcc")
		{
			transform.position = Vector3.MoveTowards(transform.position, head, camSpeed);
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(headRot), rotSpeed);
		}
		else if(pupEdit.curGui == "upper body" || pupEdit.curGui == "logo")
		{
			transform.position = Vector3.MoveTowards(transform.position, upperBody, camSpeed);
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(upperRot), rotSpeed);
		}
		else if(pupEdit.curGui == "lower body" || pupEdit.curGui == "shoes")
		{
			transform.position = Vector3.MoveTowards(transform.position, lowerBody, camSpeed);
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(lowerRot), rotSpeed);
		}
		else
		{
			// Any state not listed above, such as "main" or "hair", falls back to the start pose.
			transform.position = Vector3.MoveTowards(transform.position, startPos, camSpeed);
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(beginRot), rotSpeed);
		}
	}
}
