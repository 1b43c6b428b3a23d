using UnityEngine;
using System.Collections.Generic;

public class PuppetStrings : MonoBehaviour {
	bool clicked;
	public bool posComplete;
	Theatre theatre;
	GameObject cam;
	TheatreGui theatreGui;
	stageEdit stageScript;
	public Transform rightFoot;
	public Transform leftFoot;
	public Transform rightHand;
	public Transform leftHand;
	public Transform torso;
	public List<Vector3> framePos = new List<Vector3>();
	public List<int> frameSpeed = new List<int>();

	//get set up dependant on level loaded
	void Awake() {
		if(Application.loadedLevelName == "Theatre")
		{	
			theatreGui = GameObject.Find("guiDash").GetComponent("TheatreGui") as TheatreGui;
			stageScript = GameObject.Find ("puppetStage").GetComponent("stageEdit") as stageEdit;
		}
		cam = GameObject.Find ("GUICamera");
		theatre = cam.GetComponent ("Theatre") as Theatre;
		framePos.Add(transform.position);
		frameSpeed.Add (10);
	}

	void Update () {

		//only show strings in the 1st person view of the puppeteer
		if (theatre.playEditMode) {
			renderer.enabled = true;
		}

		if (!theatre.playEditMode) {
			renderer.enabled = false;
		}
		//leave puppetstring editor hidden
		if (Application.loadedLevelName == "PuppetEdit" || theatreGui.dashIsOpen == true) {
			renderer.enabled = false;
		}

		//constrain our string vertical movement
		if (this.name == "MainString") {
			if (transform.position.y <= 1f) {
				transform.position = new Vector3(transform.position.x, 1f, transform.position.z);
			}

			if (transform.position.y >= 5.1f) {
				transform.position = new Vector3(transform.position.x, 5.1f, transform.position.z);
			}
		} 

		else {
			if (transform.position.y <= -1.1f) {
				transform.position = new Vector3(transform.position.x, -1.1f, transform.position.z);
			}
			
			if (transform.position.y >= 7.1f) {
				transform.position = new Vector3(transform.position.x, 7.1f, transform.position.z);
			}
		}

		//set up drag input for puppet strings
		if(Application.loadedLevelName == "Theatre" && 
		   theatreGui.dashIsOpen == false && stageScript.editorOpen == false)
		{	
			//check for mouse a touch input
			if(Application.platform == RuntimePlatform.WindowsPlayer ||
			   Application.platform == RuntimePlatform.WindowsEditor)
			{
				if (Input.GetMouseButtonDown (0)) {
					clicked = true;
				}
				
				if (Input.GetMouseButtonUp (0)) {
					clicked = false;
				}
				
				if (clicked && Input.GetMouseButton (0)) {
					RaycastHit hit;
					Ray ray = cam.camera.ScreenPointToRay (Input.mousePosition);
					
					if (Physics.Raycast (ray, out hit, Mathf.Infinity))
					{
						//set up our strings for moving, they are clicked on
						if(name == hit.collider.gameObject.name && CanMoveString ())
						{
							transform.position = new Vector3(hit.point.x, hit.point.y, transform.position.z);
						}
					}
				}
			}
			for (int i = 0; i < Input.touchCount; ++i) {
				Ray ray = cam.camera.ScreenPointToRay(Input.GetTouch(i).position);			
				if(Input.GetTouch(i).phase == TouchPhase.Moved)
				{
					RaycastHit hit;
					if (Physics.Raycast (ray, out hit, Mathf.Infinity))
					{
						//set up our strings for moving, they are clicked on
						if(name == hit.collider.gameObject.name &&
						   CanMoveString())
						{
							transform.position = new Vector3(hit.point.x, hit.point.y, transform.position.z);
						}
					}
				}
			}
		}
	}
	
	//only allow moving the string while it is above its lower limit
	bool CanMoveString()
	{
		if (transform.position.y > -1.5f)
		{
			return true;
		}
		
		return false;
	}
}
