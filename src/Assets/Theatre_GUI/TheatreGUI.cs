/*
 * Runs one script on many GUI objects and picks its behaviour from the GameObject's name, so the
 * same component acts as a button, a sliding dash panel or a mode switch. OnMouseDown swaps in a
 * pressed texture. OnMouseUp restores the released texture and writes flags and counters on the
 * Theatre component found on GUICamera, and Update polls those flags each frame to slide panels
 * and show or hide button groups. Instances share state through the dashIsOpen field of the
 * guiDash and guiDashOptions instances, so those objects and the ones named Ads and GUICamera must
 * exist when Start runs.
 */
using UnityEngine;

public class TheatreGui : MonoBehaviour
{
	
	public Texture closeDash, openDash, closeDashDown, openDashDown, playButtonUp, playButtonDown, stopButtonUp, editButton, stopButtonDown;
	public Texture loadUp, loadDown, mainUp, mainDown, playModeDown, playModeUp, editModeDown, editModeUp, saveUp, saveDown;
	public Texture addFrameUp, addFrameDown, arrowRightUp, arrowRightDown, arrowLeftUp, arrowLeftDown;
	public Texture storeFrameUp, storeFrameDown, removeFrameUp, removeFrameDown;
	public Texture question, questionDown;
	/// <summary>
	/// Resolved in Start on each instance, so any button can read or flip the dash panels'
	/// dashIsOpen rather than its own.
	/// </summary>
	private TheatreGui dashGuiScript; 
	private TheatreGui dashGuiScriptOptions; 
	private Theatre theatreScript;
	
	/// <summary>
	/// Drives sliding only on the guiDash instance; other instances change it through dashGuiScript
	/// and dashGuiScriptOptions.
	/// </summary>
	public bool dashIsOpen = false;
	/// <summary>
	/// Set only in Start for the two dash panels; on other objects they keep their default value
	/// and Update never reads them.
	/// </summary>
	private Vector3 dashOpenPos, dashClosedPos;
	public GameObject puppetSelect, editButtons, strings, playStop;
	private AdMobScript adMob;

	void Start()
	{
		
		adMob = GameObject.Find("Ads").GetComponent("AdMobScript") as AdMobScript;
		
		// Only x differs between the open and closed positions, so y and z are kept from the
		// scene; for guiDash, x moves between 1.2 when closed and 0.88 when open.
		if(this.name == "guiDash")
		{
			dashClosedPos = new Vector3(1.2f,this.transform.position.y,this.transform.position.z);
			dashOpenPos = new Vector3(.88f,this.transform.position.y,this.transform.position.z);
		}
		if(this.name == "guiDashOptions")
		{
			dashClosedPos = new Vector3(-0.17f,this.transform.position.y,this.transform.position.z);
			dashOpenPos = new Vector3(0.14f,this.transform.position.y,this.transform.position.z);
		}
		
		dashGuiScript = GameObject.Find("guiDash").GetComponent("TheatreGui") as TheatreGui;
		dashGuiScriptOptions = GameObject.Find("guiDashOptions").GetComponent("TheatreGui") as TheatreGui;
		theatreScript = GameObject.Find("GUICamera").GetComponent("Theatre") as Theatre;
	}
	
	
	
	
	/// <summary>
	/// For playButton and dashActivator the pressed texture mirrors the current state, so while
	/// playing is true the pressed stop icon shows.
	/// </summary>
	void OnMouseDown()
	{
		if(this.name == "playButton")
		{
			if(theatreScript.playing == true)
			{
				this.guiTexture.texture = stopButtonDown;
			}
			if(theatreScript.playing == false)
			{
				this.guiTexture.texture = playButtonDown;
			}
		}
		if(this.name == "dashActivator")
		{
			if(dashGuiScript.dashIsOpen == true)
			{
				this.guiTexture.texture = closeDashDown;
			}
			else
			{
				this.guiTexture.texture = openDashDown;
			}
		}
		if(this.name == "options")
		{
			this.guiTexture.texture = questionDown;
		}
		if(this.name == "load")
		{
			this.guiTexture.texture = loadDown;
		}
		if(this.name == "mainMenu")
		{
			this.guiTexture.texture = mainDown;
		}
		if(this.name == "playMode")
		{
			if(theatreScript.playEditMode == true)
			{
				this.guiTexture.texture = playModeDown;
			}
			else
			{
				this.guiTexture.texture = editModeDown;
			}
		}
		if(this.name == "save")
		{
			this.guiTexture.texture = saveDown;
		}
		if(this.name == "addFrame")
		{
			this.guiTexture.texture = addFrameDown;
		}
		if(this.name == "frameUp" ||this.name == "speedUp")
		{
			this.guiTexture.texture = arrowRightDown;
		}
		if(this.name == "frameDown" || this.name == "speedDown")
		{
			this.guiTexture.texture = arrowLeftDown;
		}
		if(this.name == "storeFrame")
		{
			this.guiTexture.texture = storeFrameDown;
		}
		if(this.name == "removeFrame")
		{
			this.guiTexture.texture = removeFrameDown;
		}
	}
	
	/// <summary>
	/// Actions take effect on release. A name can match more than one block ("options" and
	/// "playMode" each appear twice), and the blocks run in source order; for playMode the flag
	/// flips first, so the texture chosen further down reflects the new mode.
	/// </summary>
	void OnMouseUp()
	{
		if(this.name == "load")
		{
			this.guiTexture.texture = loadUp;
		}
		if(this.name == "mainMenu")
		{
			Application.LoadLevel("MainMenu");
			this.guiTexture.texture = mainUp;
			adMob.ShowAnAd();
		}
		if(this.name == "reset")
		{
			Application.LoadLevel("Theatre");
		}
		if(this.name == "playButton")
		{
			theatreScript.playing = !theatreScript.playing;
		}
		if(this.name == "dashActivator")
		{
			dashGuiScript.dashIsOpen = !dashGuiScript.dashIsOpen;
			if(dashGuiScript.dashIsOpen == true)
			{
				this.guiTexture.texture = closeDash;
			}
			else
			{
				this.guiTexture.texture = openDash;
			}
		}
		if(this.name == "options")
		{
			dashGuiScriptOptions.dashIsOpen = !dashGuiScriptOptions.dashIsOpen;
			if(dashGuiScript.dashIsOpen = true)
			{
				dashGuiScript.dashIsOpen = false;
			}
			this.guiTexture.texture = question;
		}
		if(this.name == "frameUp")
		{
			// Keeps frameNum within 0 to framePos.Count - 1; with 3 stored frames it stops at 2.
			// frameSwitch is raised even when the index does not move.
			if(theatreScript.frameNum < theatreScript.allString.framePos.Count - 1)
			{
				theatreScript.frameNum++;
			}
			theatreScript.frameSwitch = true;
			this.guiTexture.texture = arrowRightUp;
		}
		if(this.name == "frameDown")
		{
			if(theatreScript.frameNum != 0)
			{
				theatreScript.frameNum--;
			}
			theatreScript.frameSwitch = true;
			this.guiTexture.texture = arrowLeftUp;
		}
		if(this.name == "playMode")
		{
			theatreScript.playEditMode = !theatreScript.playEditMode;
			theatreScript.options = false;
			dashGuiScript.dashIsOpen = false;
			dashGuiScriptOptions.dashIsOpen = false;
		}
		if(this.name == "speedUp")
		{
			// No bound is applied to frameSpeed here in either direction.
			theatreScript.frameSpeed ++;
			this.guiTexture.texture = arrowRightUp;
		}
		if(this.name == "speedDown")
		{
			theatreScript.frameSpeed --;
			this.guiTexture.texture = arrowLeftUp;
		}
		if(this.name == "storeFrame")
		{
			// The store, add and remove handlers only raise request flags for the Theatre
			// component to act on.
			theatreScript.storeFrame = true;
			this.guiTexture.texture = storeFrameUp;
		}
		if(this.name == "addFrame")
		{
			theatreScript.addFrame = true;
			this.guiTexture.texture = addFrameUp;
		}
		if(this.name == "options")
		{
			theatreScript.options = !theatreScript.options;
		}
		if(this.name == "save")
		{
			// Save closes the options panel before raising its flags, while load opens it.
			theatreScript.options = false;
			theatreScript.saveBox = true;
			theatreScript.fileCheck = true;
			theatreScript.saving = true;
			this.guiTexture.texture = saveUp;
		}
		if(this.name == "load")
		{
			theatreScript.options = true;
			theatreScript.loading = true;
		}
		if(this.name == "playMode")
		{
			if(theatreScript.playEditMode)
			{
				this.guiTexture.texture = playModeUp;
			}
			else
			{
				this.guiTexture.texture = editModeUp;
			}
		}
		if(this.name == "removeFrame")
		{
			theatreScript.removeFrame = true;
			this.guiTexture.texture = removeFrameUp;
		}
	}
	
	void Update()
	{
		if(this.name == "playButton")
		{
			// The released icon is chosen from playing each frame while the mouse button is up, so
			// after OnMouseUp toggles playing the icon changes on the next frame.
			if(theatreScript.playing == true && !(Input.GetMouseButton(0)))
			{
				this.guiTexture.texture = stopButtonUp;
			}
			if(theatreScript.playing == false && !(Input.GetMouseButton(0)))
			{
				this.guiTexture.texture = playButtonUp;
			}
			
		}
		
		if(this.name == "playMode")
		{
			// While playEditMode is true, playback is forced off and the play/stop group hidden on
			// every frame.
			if(theatreScript.playEditMode == true)
			{
				theatreScript.playing = false;
				playStop.SetActive(false);
			}
			else
			{
				playStop.SetActive(true);
			}
		}
		if(this.name == "guiDash")
		{
			if(dashIsOpen == false)
			{
				// Lerp with t = 5 * deltaTime covers a fixed share of the remaining distance each
				// frame, about 8% at 60 fps, so the panel eases out and slows as it nears the
				// target.
				this.transform.position = Vector3.Lerp(this.transform.position, dashClosedPos, 5f * Time.deltaTime);
			}
			if(dashIsOpen == true)
			{
				this.transform.position = Vector3.Lerp(this.transform.position, dashOpenPos, 5f * Time.deltaTime);
			}
		}
		if(this.name == "guiDashOptions")
		{
			// Follows theatreScript.options rather than its own dashIsOpen.
			if(theatreScript.options == false)
			{
				this.transform.position = Vector3.Lerp(this.transform.position, dashClosedPos, 5f * Time.deltaTime);
			}
			if(theatreScript.options == true)
			{
				this.transform.position = Vector3.Lerp(this.transform.position, dashOpenPos, 5f * Time.deltaTime);
			}
		}
		if(this.name == "guiDash")
		{
			if(theatreScript.options == false)
			{
				puppetSelect.SetActive(false);
				editButtons.SetActive(true);
			}
			if(theatreScript.options == true)
			{
				// While options is open, the main dash is held open every frame and shows puppet
				// selection in place of the edit buttons.
				dashIsOpen = true;
				puppetSelect.SetActive(true);
				editButtons.SetActive(false);
			}
		}
	}
}
