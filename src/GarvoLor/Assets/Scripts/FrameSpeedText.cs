/*
 * Keeps a GUIText label up to date with a value chosen by this object's name. It reads the Theatre
 * or PuppetEdit component on the GUICamera object, depending on which scene is loaded.
 */
using UnityEngine;

public class FrameSpeedText : MonoBehaviour
{
	private Theatre theatreScript;
	
	private PuppetEdit editScript;
	
	// Use this for initialization
	void Start ()
	{
		// Only the reference for the loaded scene gets set, so each name used in Update needs its
		// matching scene.
		if(Application.loadedLevelName == "PuppetEdit")
		{
			editScript = GameObject.Find("GUICamera").GetComponent("PuppetEdit") as PuppetEdit;
		}
		
		if(Application.loadedLevelName == "Theatre")
		{
			theatreScript = GameObject.Find("GUICamera").GetComponent("Theatre") as Theatre;
		}
		
		if(name == "headShape" || name == "headAcc")
		{
			// Font size follows screen width with integer division. A 900-pixel-wide screen gives
			// 20 here and 25 in the other branch.
			guiText.fontSize = Screen.width / 45;
		}
		else
		{
			guiText.fontSize = Screen.width / 35;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(name == "speedText")
		{
			guiText.text = "" + theatreScript.frameSpeed;
		}
		
		if(name == "frameText")
		{
			// The + 1 turns the zero-based index into a count for display, so frameNum 0 with 12
			// frames shows "1 / 12".
			int temp = theatreScript.frameNum + 1;
			guiText.text = "" + temp + " / " + theatreScript.allString.framePos.Count;
		}
		
		if(name == "headNum")
		{
			int temp = editScript.curHead + 1;
			guiText.text = "" + temp + " / " + editScript.parts.heads.Count;
		}
		
		if(name == "accNum")
		{
			int temp = editScript.curAcc + 1;
			guiText.text = "" + temp + " / " + editScript.parts.headAccessories.Count;
		}
	}
}
