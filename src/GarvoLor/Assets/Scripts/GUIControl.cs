/*
 * Each frame, turns each editor selection panel on only while PuppetEdit.curGui, on this same
 * object, names that panel's state, and off otherwise.
 */
using UnityEngine;

public class GUIControl : MonoBehaviour
{
	public GameObject puppetSelect;
	
	public GameObject shirtSelect, pantsSelect, logoEdit;
	
	public GameObject headSelect, headShape;
	
	private PuppetEdit edit;
	
	// Use this for initialization
	void Start ()
	{
		edit = GetComponent("PuppetEdit") as PuppetEdit;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Application.loadedLevelName == "PuppetEdit")
		{
			if(edit.curGui == "main")
			{
				puppetSelect.SetActive(true);
			}
			else
			{
				puppetSelect.SetActive(false);
			}
			
			if(edit.curGui == "head")
			{
				headSelect.SetActive(true);
			}
			else
			{
				headSelect.SetActive(false);
			}
			
			if(edit.curGui == "upper body")
			{
				shirtSelect.SetActive(true);
			}
			else
			{
				shirtSelect.SetActive(false);
			}
			
			if(edit.curGui == "lower body")
			{
				pantsSelect.SetActive(true);
			}
			else
			{
				pantsSelect.SetActive(false);
			}
		}
		
		// This toggle sits outside the scene check, so it reads edit in every scene.
		if(edit.curGui == "headBut")
		{
			headShape.SetActive(true);
		}
		else
		{
			headShape.SetActive(false);
		}
	}
}
