/*
 * Drives a clickable GUITexture button whose action is chosen by its GameObject name. Pressing
 * swaps the texture and narrows puppet buttons. Releasing applies the action through the
 * PuppetEdit, or the Theatre and TheatrePuppetAssign scripts, on guiCam, depending on the loaded
 * scene. In the Theatre scene, picking a puppet sets a flag that makes LateUpdate ease every
 * string back home, and then a coroutine loads that puppet. While the mouse button is up,
 * HighlightButtons marks the button that matches the current selection.
 */
using UnityEngine;
using System.Collections;

public class GUIButtons : MonoBehaviour
{
	public Transform guiCam;
	
	public Texture2D buttonUp, buttonDown, buttonHighlight;
	
	private PuppetEdit edit;
	
	private TheatrePuppetAssign theatreEdit;
	
	private Theatre theatre;
	
	/// <summary>
	/// This is the original scale, restored in OnMouseUp after OnMouseDown narrows a puppet button.
	/// </summary>
	private Vector3 myScale;
	
	/// <summary>
	/// OnMouseUp sets this in the Theatre scene, and ResetPositions clears it.
	/// </summary>
	private bool repositioning;
	
	/// <summary>
	/// This is the zero-based slot, 0 to 4, for puppet1 to puppet5.
	/// </summary>
	private int curPuppet;
	
	private Vector3 positionLf, positionRf, positionLh, positionRh, positionTorso, positionAll;
	
	// Use this for initialization
	void Start ()
	{
		// Only the references for the loaded scene are filled; the rest stay null.
		if(Application.loadedLevelName == "PuppetEdit")
		{
			edit = guiCam.GetComponent("PuppetEdit") as PuppetEdit;
		}
		
		if(Application.loadedLevelName == "Theatre")
		{
			theatre = guiCam.GetComponent("Theatre") as Theatre;
			theatreEdit = guiCam.GetComponent("TheatrePuppetAssign") as TheatrePuppetAssign;
		}
		
		myScale = transform.localScale;
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		// Highlighting is skipped while the left button is held, so the pressed texture from
		// OnMouseDown stays visible during a click.
		if(!Input.GetMouseButton(0))
		{
			HighlightButtons();
		}
		
		if(repositioning)
		{
			// Each string moves a fraction of its remaining distance each frame. At 60 fps the
			// factor is about 0.167, so roughly 17% of the gap closes per frame.
			theatre.lfString.transform.position = Vector3.Lerp(theatre.lfString.transform.position, theatre.lfPos, 10 * Time.deltaTime);
			theatre.rfString.transform.position = Vector3.Lerp(theatre.rfString.transform.position, theatre.rfPos, 10 * Time.deltaTime);
			theatre.lhString.transform.position = Vector3.Lerp(theatre.lhString.transform.position, theatre.lhPos, 10 * Time.deltaTime);
			theatre.rhString.transform.position = Vector3.Lerp(theatre.rhString.transform.position, theatre.rhPos, 10 * Time.deltaTime);
			theatre.torsoString.transform.position = Vector3.Lerp(theatre.torsoString.transform.position, theatre.torsoPos, 10 * Time.deltaTime);
			theatre.allString.transform.position = Vector3.Lerp(theatre.allString.transform.position, theatre.mainPos, 10 * Time.deltaTime);
		
			// Unity's Vector3 == compares within a small tolerance, so this becomes true once all
			// six strings have settled close enough to their targets.
			if(theatre.lfString.transform.position == theatre.lfPos && theatre.rfString.transform.position == theatre.rfPos
			   && theatre.lhString.transform.position == theatre.lhPos && theatre.rhString.transform.position == theatre.rhPos
			   && theatre.torsoString.transform.position == theatre.torsoPos && theatre.allString.transform.position == theatre.mainPos)
			{
				// ResetPositions clears repositioning before its first yield, so this coroutine
				// starts only once per selection.
				StartCoroutine(ResetPositions(curPuppet));
			}
		}
	}
	
	void OnMouseDown()
	{
		guiTexture.texture = buttonDown;
		if(name == "puppet1" || name == "puppet2" || name == "puppet3" || name == "puppet4" || name == "puppet5")
		{
			// The narrowed x scale gives a pressed look; OnMouseUp restores myScale.
			transform.localScale = new Vector3(0.36f, transform.localScale.y, transform.localScale.z);
		}
	}
	
	/// <summary>
	/// Waits 0.25 seconds after the strings settle, then sets the chosen slot and calls LoadData
	/// before LoadPuppet.
	/// </summary>
	IEnumerator ResetPositions(int num)
	{
		repositioning = false;
		
		yield return new WaitForSeconds(0.25f);
		
		theatreEdit.currentGo = num;
		
		theatreEdit.LoadData();
		theatreEdit.LoadPuppet();
	}
	
	void OnMouseUp()
	{
		guiTexture.texture = buttonUp;
		transform.localScale = myScale;
		
		// The level-name test comes first, so theatre, which is null in the editor scene, is never
		// read outside the Theatre scene.
		if(Application.loadedLevelName == "Theatre" && theatre.options)
		{
			if(name == "puppet1")
			{
				repositioning = true;
				curPuppet = 0;
			}
			
			if(name == "puppet2")
			{
				repositioning = true;
				curPuppet = 1;
			}
			
			if(name == "puppet3")
			{
				repositioning = true;
				curPuppet = 2;
			}
			
			if(name == "puppet4")
			{
				repositioning = true;
				curPuppet = 3;
			}
			
			if(name == "puppet5")
			{
				repositioning = true;
				curPuppet = 4;
			}
		}
		
		if(Application.loadedLevelName == "PuppetEdit")
		{
			// Any button released in the main state triggers the reload, even one whose name
			// matches no puppet slot.
			if(edit.curGui == "main")
			{
				if(name == "puppet1")
				{
					edit.currentGo = 0;
				}
				
				if(name == "puppet2")
				{
					edit.currentGo = 1;
				}
				
				if(name == "puppet3")
				{
					edit.currentGo = 2;
				}
				
				if(name == "puppet4")
				{
					edit.currentGo = 3;
				}
				
				if(name == "puppet5")
				{
					edit.currentGo = 4;
				}
				
				edit.LoadData();
				edit.LoadPuppet();
			}
			
			// Shirt index 1 is short sleeve and 0 is long sleeve. The shirt is rebuilt from
			// parts.shirts on every release in this state, including the logo button, which has
			// already switched curGui.
			if(edit.curGui == "upper body")
			{
				if(name == "shortSleeve")
				{
					edit.curShirt = 1;
				}
				
				if(name == "longSleeve")
				{
					edit.curShirt = 0;
				}
				
				if(name == "logoButton")
				{
					edit.curGui = "logo";
				}
				
				edit.puppet1.shirt = new ShirtClass(edit.parts.shirts[edit.curShirt]);
				edit.ShirtInstantiate();
			}
			
			// These buttons only change curGui; EditCamera and GUIControl react to the new state.
			if(edit.curGui == "head")
			{
				if(name == "headSelect")
				{
					edit.curGui = "headBut";
				}
				
				if(name == "eyes")
				{
					edit.curGui = "eyes";
				}
				
				if(name == "eyebrows")
				{
					edit.curGui = "eyebrows";
				}
				
				if(name == "mouth")
				{
					edit.curGui = "mouth";
				}
				
				if(name == "skin")
				{
					edit.curGui = "skin";
				}
				
				if(name == "hair")
				{
					edit.curGui = "hair";
				}
			}
			
			// Pants index 1 is shorts and 0 is full pants. As with shirts, the pants are rebuilt
			// on every release in this state.
			if(edit.curGui == "lower body")
			{
				if(name == "shorts")
				{
					edit.curPants = 1;
				}
				
				if(name == "pants")
				{
					edit.curPants = 0;
				}
				if(name == "shoes")
				{
					edit.curGui = "shoes";
				}
				
				edit.puppet1.pants = new PantsClass(edit.parts.pants[edit.curPants]);
				edit.PantsInstantiate();
			}
			
			// The bounds keep curHead within 0 to Count - 1. With 3 heads, Up stops at index 2.
			if(name == "headShapeUp" && edit.curHead < edit.parts.heads.Count - 1)
			{
				edit.curHead++;
				edit.HeadInstantiate();
			}
			
			if(name == "headShapeDown" && edit.curHead > 0)
			{
				edit.curHead--;
				edit.HeadInstantiate();
			}
			
			if(name == "headAccUp" && edit.curAcc < edit.parts.headAccessories.Count - 1)
			{
				// The current accessory under headMount is hidden before the index changes and the
				// new one is shown after, so only one stays active.
				GameObject.Find("headMount").transform.FindChild(edit.parts.headAccessories[edit.curAcc].name).gameObject.SetActive(false);
				edit.curAcc++;
				GameObject.Find("headMount").transform.FindChild(edit.parts.headAccessories[edit.curAcc].name).gameObject.SetActive(true);
			}
			
			if(name == "headAccDown" && edit.curAcc > 0)
			{
				GameObject.Find("headMount").transform.FindChild(edit.parts.headAccessories[edit.curAcc].name).gameObject.SetActive(false);
				edit.curAcc--;
				GameObject.Find("headMount").transform.FindChild(edit.parts.headAccessories[edit.curAcc].name).gameObject.SetActive(true);
			}
		}
		
	}
	
	/// <summary>
	/// Shirt and pants buttons are highlighted by their index in edit. Puppet buttons are compared
	/// against currentGo from the script that belongs to the loaded scene.
	/// </summary>
	void HighlightButtons()
	{
		if(name == "shortSleeve")
		{
			if(edit.curShirt == 1)
			{
				guiTexture.texture = buttonHighlight;
			}
			else
			{
				guiTexture.texture = buttonUp;
			}
		}
			
		if(name == "longSleeve")
		{
			if(edit.curShirt == 0)
			{
				guiTexture.texture = buttonHighlight;
			}
			else
			{
				guiTexture.texture = buttonUp;
			}
		}
			
		if(name == "shorts")
		{
			if(edit.curPants == 1)
			{
				guiTexture.texture = buttonHighlight;
			}
			else
			{
				guiTexture.texture = buttonUp;
			}
		}
			
		if(name == "pants")
		{
			if(edit.curPants == 0)
			{
				guiTexture.texture = buttonHighlight;
			}
			else
			{
				guiTexture.texture = buttonUp;
			}
		}
		
		if(Application.loadedLevelName == "Theatre")
		{
			if(name == "puppet1")
			{
				if(theatreEdit.currentGo == 0)
				{
					guiTexture.texture = buttonHighlight;
				}
				else
				{
					guiTexture.texture = buttonUp;
				}
			}
			
			if(name == "puppet2")
			{
				if(theatreEdit.currentGo == 1)
				{
					guiTexture.texture = buttonHighlight;
				}
				else
				{
					guiTexture.texture = buttonUp;
				}
			}
			
			if(name == "puppet3")
			{
				if(theatreEdit.currentGo == 2)
				{
					guiTexture.texture = buttonHighlight;
				}
				else
				{
					guiTexture.texture = buttonUp;
				}
			}
			
			if(name == "puppet4")
			{
				if(theatreEdit.currentGo == 3)
				{
					guiTexture.texture = buttonHighlight;
				}
				else
				{
					guiTexture.texture = buttonUp;
				}
			}
			
			if(name == "puppet5")
			{
				if(theatreEdit.currentGo == 4)
				{
					guiTexture.texture = buttonHighlight;
				}
				else
				{
					guiTexture.texture = buttonUp;
				}
			}
		}
		
		if(Application.loadedLevelName == "PuppetEdit")
		{
			if(name == "puppet1")
				{
					if(edit.currentGo == 0)
					{
						guiTexture.texture = buttonHighlight;
					}
					else
					{
						guiTexture.texture = buttonUp;
					}
				}
				
				if(name == "puppet2")
				{
					if(edit.currentGo == 1)
					{
						guiTexture.texture = buttonHighlight;
					}
					else
					{
						guiTexture.texture = buttonUp;
					}
				}
				
				if(name == "puppet3")
				{
					if(edit.currentGo == 2)
					{
						guiTexture.texture = buttonHighlight;
					}
					else
					{
						guiTexture.texture = buttonUp;
					}
				}
				
				if(name == "puppet4")
				{
					if(edit.currentGo == 3)
					{
						guiTexture.texture = buttonHighlight;
					}
					else
					{
						guiTexture.texture = buttonUp;
					}
				}
				
				if(name == "puppet5")
				{
					if(edit.currentGo == 4)
					{
						guiTexture.texture = buttonHighlight;
					}
					else
					{
						guiTexture.texture = buttonUp;
					}
				}
		}
	}
}
