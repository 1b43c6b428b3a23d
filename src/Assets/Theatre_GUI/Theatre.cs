/*
 * Records and plays back an animation of a puppet with six parts: two hands, two legs, a torso and
 * a main string. Each frame holds the six parts' world positions plus a playback speed. These are
 * kept as parallel lists indexed by frame number in each part's PuppetStrings component, and the
 * speed lives only in the main string's list. Public boolean fields act as requests: Update clamps
 * the indexes and speed, then runs whichever of switching, playing, storing, adding or removing is
 * set, and most handlers clear their own flag. OnGUI draws save and load dialogs that write and
 * read frames as text files in a per-platform folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Theatre : MonoBehaviour
{
	
	//Set in Editor
	public Transform leftHand, rightHand, rightLeg, leftLeg, torso, mainString;
	/// <summary>
	/// Set together with curString by CurrentAssign, so the two always refer to the same puppet
	/// part.
	/// </summary>
	private Transform curTransform; // current transform
	public Transform theatreDash;
	public PuppetStrings lfString, rfString, lhString, rhString, torsoString, allString;
	private PuppetStrings curString;
	
	//To turn on and off
	public bool storeFrame, playing;
	
	private int curPuppetPart;
	
	
	//frames
	public int frameNum;
	/// <summary>
	/// Playback speed in world units per second for MoveTowards; Update keeps it between 1 and 60.
	/// </summary>
	public int frameSpeed = 1;
	
	public bool options;
	public bool clearButtons;
	
	//timers
	public float cooldown;
	public float frameCooldown;
	
	//For saving
	public bool saveBox;
	/// <summary>
	/// One-shot requests read by Update or TheatreGUI; saving and loading stay set while their
	/// dialog is open.
	/// </summary>
	public bool saving, loading, removeFrame, addFrame, frameSwitch;
	/// <summary>
	/// When set while saving, the next GUI pass proposes a default name and clears it.
	/// </summary>
	public bool fileCheck;
	/// <summary>
	/// Set by the Save button; keeps the overwrite check running on every OnGUI pass until the save
	/// happens or NO is pressed.
	/// </summary>
	private bool nameCheck;
	private string animationName = "MyPuppetAnimation";
	
	//For loading
	private int loadPage;
	
	public bool playEditMode = true;
	/// <summary>
	/// Label text that Update switches between PLAY and STOP to match playing.
	/// </summary>
	private string playStop = "PLAY";
	
	//Saving and Loading
	private string myDataPath;
	/// <summary>
	/// Becomes true once the name is free or overwriting is confirmed, and triggers SaveFrames in
	/// the same pass.
	/// </summary>
	private bool check = false;
	public GUISkin mySkin;
	
	/// <summary>
	/// Frame that playback is moving toward, kept apart from frameNum so playing does not change
	/// the edited frame.
	/// </summary>
	public int framePlayNum;
	
	//StartPos
	public Vector3 lfPos, rfPos, lhPos, rhPos, torsoPos, mainPos;
	
	
	
	
	//******************************FUNCTIONS**********************************
	void Awake()
	{
		// Sets myDataPath before any file is read or written.
		CheckPlatform();
		
		//Gets PuppetStrings scripts
		lfString = leftLeg.gameObject.GetComponent("PuppetStrings") as PuppetStrings;
		rfString = rightLeg.gameObject.GetComponent("PuppetStrings") as PuppetStrings;
		lhString = leftHand.gameObject.GetComponent("PuppetStrings") as PuppetStrings;
		rhString = rightHand.gameObject.GetComponent("PuppetStrings") as PuppetStrings;
		torsoString = torso.gameObject.GetComponent("PuppetStrings") as PuppetStrings;
		allString = mainString.gameObject.GetComponent("PuppetStrings") as PuppetStrings;
		
		//Assign default positions
		lfPos = lfString.transform.position;
		rfPos = rfString.transform.position;
		lhPos = lhString.transform.position;
		rhPos = rhString.transform.position;
		torsoPos = torsoString.transform.position;
		mainPos = allString.transform.position;
	}
	
	void Update()
	{
		// Clamps speed into 1..60, so 75 becomes 60 and 0 becomes 1.
		if(frameSpeed >= 60)
		{
			frameSpeed = 60;
		}
		if(frameSpeed <= 1)
		{
			frameSpeed = 1;
		}
		
		if(frameNum <= 0)
		{
			frameNum = 0;
		}
		// Pulls frameNum back to the last frame. With 4 frames, a frameNum of 4 (as FrameAdd and
		// LoadFrames leave it) becomes 3. With no frames the limit is -1, and frameNum stays 0.
		if(frameNum >= lfString.framePos.Count - 1)
		{
			if(frameNum == 0){
				frameNum = 0;
			}
			else{
				frameNum = allString.framePos.Count - 1;
			}
		}
		
		//Switch to another frame
		if(frameSwitch == true)
		{
			// Runs every Update until all parts have arrived at frame frameNum.
			FrameSwitch();
		}
		if(playing)
		{
			playStop = "STOP";
			PlayFrames();
		}
		else
		{
			playStop = "PLAY";
		}
		if(storeFrame)
		{
			// StoreFrame overwrites an existing frame; FrameAdd appends a new one.
			StoreFrame();
		}
		if(addFrame)
		{
			FrameAdd();
		}
		if(removeFrame)
		{
			RemoveFrame();
		}
		
	}
	void OnGUI()
	{
		// The editor GUI is drawn only while the scene named Theatre is loaded.
		if(Application.loadedLevelName == "Theatre")
		{
			TheatreGUI();
		}
	}
	
	void FrameSwitch()
	{
		
		bool LH = false, RH = false, RL = false, LL = false, T = false, W = false;
		// Each part covers a share 10 * deltaTime of its remaining distance: at deltaTime 0.02,
		// that is 20% per Update, an easing that slows as it closes in.
		leftHand.position = Vector3.Lerp(leftHand.position, lhString.framePos[frameNum], 10f * Time.deltaTime);
		rightHand.position = Vector3.Lerp(rightHand.position, rhString.framePos[frameNum], 10f * Time.deltaTime);
		rightLeg.position = Vector3.Lerp(rightLeg.position, rfString.framePos[frameNum], 10f * Time.deltaTime);
		leftLeg.position = Vector3.Lerp(leftLeg.position, lfString.framePos[frameNum], 10f * Time.deltaTime);
		torso.position = Vector3.Lerp(torso.position, torsoString.framePos[frameNum], 10f * Time.deltaTime);
		mainString.position = Vector3.Lerp(mainString.position, allString.framePos[frameNum], 10f * Time.deltaTime);
		
		
		// The target frame's saved speed becomes current, so a later StoreFrame keeps it.
		frameSpeed = allString.frameSpeed[frameNum];
		
		// Unity's Vector3 == is an approximate comparison, which lets the easing above count as
		// arrived once parts are close enough.
		if(leftHand.position == lhString.framePos[frameNum]){
			LH = true;
		}
		if(rightHand.position == rhString.framePos[frameNum]){
			RH = true;
		}
		if(rightLeg.position == rfString.framePos[frameNum]){
			RL = true;
		}
		if(leftLeg.position == lfString.framePos[frameNum]){
			LL = true;
		}
		if(torso.position == torsoString.framePos[frameNum]){
			T = true;
		}
		if(mainString.position == allString.framePos[frameNum]){
			W = true;
		}
		
		// The flag clears only when all six parts match, so the switch keeps running until every
		// part has arrived.
		if(LH && RH && LL && RL && T && W)
		{
			frameSwitch = false;
		}
		
		
	}
	
	void CurrentAssign(int x)
	{
		// Index mapping: 0 left leg, 1 right leg, 2 left hand, 3 right hand, 4 torso, 5 main
		// string.
		if(x == 0)
		{
			curString = lfString;
			curTransform = leftLeg;
		}
		if(x == 1)
		{
			curString = rfString;
			curTransform = rightLeg;
		}
		if(x == 2)
		{
			curString = lhString;
			curTransform = leftHand;
		}
		if(x == 3)
		{
			curString = rhString;
			curTransform = rightHand;
		}
		if(x == 4)
		{
			curString = torsoString;
			curTransform = torso;
		}
		if(x == 5)
		{
			curString = allString;
			curTransform = mainString;
		}
		
	}
	
	//Replaces current frame
	public void StoreFrame()
	{
		// Overwrites index frameNum in every list; it must be below the frame count.
		lhString.framePos[frameNum] = leftHand.position;
		rhString.framePos[frameNum] = rightHand.position;
		lfString.framePos[frameNum] = leftLeg.position;
		rfString.framePos[frameNum] = rightLeg.position;
		torsoString.framePos[frameNum] = torso.position;
		allString.framePos[frameNum] = mainString.position;
		// Speed is stored only in the main string's list.
		allString.frameSpeed[frameNum] = frameSpeed;
		
		storeFrame = false;
	}
	void FrameAdd()
	{
		// Appends the current pose as a new last frame in every list, keeping them the same
		// length.
		lhString.framePos.Add(leftHand.position);
		rhString.framePos.Add(rightHand.position);
		lfString.framePos.Add(leftLeg.position);
		rfString.framePos.Add(rightLeg.position);
		torsoString.framePos.Add(torso.position);
		allString.framePos.Add(mainString.position);
		allString.frameSpeed.Add(frameSpeed);
		// Leaves frameNum one past the last index; Update's clamp brings it back to the new last
		// frame.
		frameNum = allString.framePos.Count;
		
		
		addFrame = false;
	}
	
	void RemoveFrame()
	{
		// Removes the same index from each position list and the speed list so frame i stays
		// aligned across them.
		lhString.framePos.RemoveAt(frameNum);
		rhString.framePos.RemoveAt(frameNum);
		lfString.framePos.RemoveAt(frameNum);
		rfString.framePos.RemoveAt(frameNum);
		torsoString.framePos.RemoveAt(frameNum);
		allString.framePos.RemoveAt(frameNum);
		allString.frameSpeed.RemoveAt(frameNum);
		
		removeFrame = false;
	}
	void InsertFrame()
	{
		// Inserts the current pose at frameNum, shifting that frame and all later ones up by one.
		lhString.framePos.Insert(frameNum, leftHand.position);
		lhString.frameSpeed.Insert(frameNum, frameSpeed);
		rhString.framePos.Insert(frameNum, rightHand.position);
		rhString.frameSpeed.Insert(frameNum, frameSpeed);
		lfString.framePos.Insert(frameNum, leftLeg.position);
		lfString.frameSpeed.Insert(frameNum, frameSpeed);
		rfString.framePos.Insert(frameNum, rightLeg.position);
		rfString.frameSpeed.Insert(frameNum, frameSpeed);
		torsoString.framePos.Insert(frameNum, torso.position);
		torsoString.frameSpeed.Insert(frameNum, frameSpeed);
		allString.framePos.Insert(frameNum, mainString.position);
		allString.frameSpeed.Insert(frameNum, frameSpeed);
	}
	
	void FramesClear()
	{
		// Resets both indexes, since no frame remains for them to point at.
		frameNum = 0;
		framePlayNum = 0;
		lhString.framePos.Clear();
		rhString.framePos.Clear(); 
		lfString.framePos.Clear();
		rfString.framePos.Clear();
		torsoString.framePos.Clear();
		allString.framePos.Clear();
		allString.frameSpeed.Clear();
	}
	
	
	/// <summary>
	/// There is no yield before yield break, so StartCoroutine runs this body to the end at once.
	/// The parts have already moved when PlayFrames checks them.
	/// </summary>
	IEnumerator PlayCoroutine()
	{
		// MoveTowards moves each part at most speed * deltaTime and stops exactly on target. With
		// speed 5 at deltaTime 0.02, that is 0.1 units per Update.
		leftHand.position = Vector3.MoveTowards(leftHand.position, lhString.framePos[framePlayNum], allString.frameSpeed[framePlayNum]*Time.deltaTime);
		rightHand.position = Vector3.MoveTowards(rightHand.position, rhString.framePos[framePlayNum], allString.frameSpeed[framePlayNum]*Time.deltaTime);
		rightLeg.position = Vector3.MoveTowards(rightLeg.position, rfString.framePos[framePlayNum], allString.frameSpeed[framePlayNum]*Time.deltaTime);
		leftLeg.position = Vector3.MoveTowards(leftLeg.position, lfString.framePos[framePlayNum], allString.frameSpeed[framePlayNum]*Time.deltaTime);
		torso.position = Vector3.MoveTowards(torso.position, torsoString.framePos[framePlayNum], allString.frameSpeed[framePlayNum]*Time.deltaTime);
		mainString.position = Vector3.MoveTowards(mainString.position, allString.framePos[framePlayNum], allString.frameSpeed[framePlayNum]*Time.deltaTime);
		yield break;	
	}
	
	void PlayFrames()
	{
		bool LH = false, RH = false, RL = false, LL = false, T = false, W = false;
		StartCoroutine(PlayCoroutine());
		
		if(leftHand.position == lhString.framePos[framePlayNum]){
			LH = true;
		}
		if(rightHand.position == rhString.framePos[framePlayNum]){
			RH = true;
		}
		if(rightLeg.position == rfString.framePos[framePlayNum]){
			RL = true;
		}
		if(leftLeg.position == lfString.framePos[framePlayNum]){
			LL = true;
		}
		if(torso.position == torsoString.framePos[framePlayNum]){
			T = true;
		}
		if(mainString.position == allString.framePos[framePlayNum]){
			W = true;
		}
		
		// Playback advances only once every part has reached the current frame.
		if(LH && RH && LL && RL && T && W)
		{
			framePlayNum++;
		}
		
		// Wrapping after the last frame makes playback loop. With 3 frames it targets 0, 1, 2, 0,
		// and so on.
		if(framePlayNum > allString.framePos.Count - 1)
		{
			framePlayNum = 0;
		}
	}
	
	void TheatreGUI()
	{
		
		
		
		if(loading == true)
		{
			// The folder is rescanned for .txt files on every OnGUI pass while the dialog is open.
			DirectoryInfo directory = new DirectoryInfo(myDataPath);
			FileInfo[] loadFiles = directory.GetFiles("*.txt");
			int fileSelectNum = loadFiles.Length;
			
			if(fileSelectNum != 0)
			{
				GUI.Box(new Rect(Screen.width * .25f, Screen.height * .25f, Screen.width * .5f, Screen.height * .5f), "", mySkin.GetStyle("plainButton"));
				
				GUI.contentColor = Color.white;
				GUI.Box(new Rect(Screen.width * .3f, Screen.height * .3f, Screen.width * .4f, Screen.height * .1f), "" + Path.GetFileNameWithoutExtension(""+loadFiles[loadPage]), mySkin.GetStyle("blackText"));
				GUI.contentColor = Color.black;
				
				if(GUI.Button(new Rect(Screen.width * .3f, Screen.height * .4f, Screen.width * .1f, Screen.height * .1f), "-", mySkin.GetStyle("plainButton")))
				{
					// The - and + buttons keep loadPage between 0 and the file count minus one.
					if(loadPage > 0)
					{
						loadPage--;
					}
				}
				if(GUI.Button(new Rect(Screen.width * .61f, Screen.height * .4f, Screen.width * .1f, Screen.height * .1f), "+", mySkin.GetStyle("plainButton")))
				{
					if(loadPage < fileSelectNum -1)
					{
						loadPage++;
					}
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.50f, Screen.width * 0.20f, Screen.height * 0.20f), "", mySkin.GetStyle("loadButton")))
				{
					// Passes the name without extension; LoadFrames adds the folder and .txt back.
					LoadFrames(Path.GetFileNameWithoutExtension(""+loadFiles[loadPage]));
				}
				if(GUI.Button(new Rect(Screen.width * 0.50f, Screen.height * 0.50f, Screen.width * 0.20f, Screen.height * 0.20f), "", mySkin.GetStyle("cancelButton")))
				{
					loading = false;
				}
			}
			else
			{
				guiText.fontSize = Screen.width/45;
				GUI.Box(new Rect(Screen.width * .251f, Screen.height * .251f, Screen.width * .49f, Screen.height * .49f), "NO ANIMATIONS SAVED", mySkin.GetStyle("plainButton"));
				if(GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.50f, Screen.width * 0.20f, Screen.height * 0.20f), "", mySkin.GetStyle("okayButton")))
				{
					loading = false;
				}
			}
		}
		
		if(saving == true)
		{
			if(fileCheck)
			{
				DirectoryInfo directory = new DirectoryInfo(myDataPath);
				FileInfo[] loadFiles = directory.GetFiles("*.txt");
				// Proposes the next numbered name, so with two saved files it is Animation3.
				int fileNum = loadFiles.Length + 1;
				animationName = "Animation" + fileNum;
				fileCheck = false;
			}
			mySkin.GetStyle("blackText").fontSize = Screen.width/35;
			GUI.Box(new Rect(Screen.width * .25f, Screen.height * .25f, Screen.width * .5f, Screen.height * .5f), "", mySkin.GetStyle("plainButton"));
			
			GUI.contentColor = Color.white;
			animationName = GUI.TextField(new Rect(Screen.width * .3f, Screen.height * .3f, Screen.width * .4f, Screen.height * .1f), ""+animationName, mySkin.GetStyle("blackText"));
			GUI.contentColor = Color.red;
			
			if(GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.50f, Screen.width * 0.20f, Screen.height * 0.20f), "", mySkin.GetStyle("saveButton")))
			{
				nameCheck = true;
			}
			if(GUI.Button(new Rect(Screen.width * 0.50f, Screen.height * 0.50f, Screen.width * 0.20f, Screen.height * 0.20f), "", mySkin.GetStyle("cancelButton")))
			{
				saving = false;
				options = true;
			}
			GUI.contentColor = Color.black;
			
			if(nameCheck)
			{
				// The overwrite prompt is redrawn on every pass while nameCheck is set and the
				// file exists.
				if(File.Exists(myDataPath+animationName+".txt"))
				{
					GUI.Box(new Rect(Screen.width * .25f, Screen.height * .75f, Screen.width * .5f, Screen.height * .25f), ""+animationName + " exists already. Would you like to replace it?", mySkin.GetStyle("plainButton"));
							
					if(GUI.Button(new Rect(Screen.width * .251f , Screen.height * .751f, Screen.width * .249f, Screen.height * .249f), "YES", mySkin.GetStyle("plainButton")))
					{
						// Deleting and setting check lets SaveFrames run later in this same pass.
						File.Delete(myDataPath+animationName+".txt");
						check = true;
					}
					if(GUI.Button(new Rect(Screen.width * .501f , Screen.height * .751f, Screen.width * .249f, Screen.height * .249f), "NO", mySkin.GetStyle("plainButton")))
					{
						check = false;
						nameCheck = false;
					}
							
					
				}
				else
				{
					
					check = true;
					
				}
		
				if(check)
				{
				
					SaveFrames();
				}
			
				
			}
		}
	}
	
	
	
	void CheckPlatform()
	{
		// Only these platforms set a path: mobile devices use the app's persistent data folder,
		// and Windows uses a fixed folder.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
		myDataPath = Application.persistentDataPath + "/MyAnimations/";
		}
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer) 
		{
		myDataPath = "C:/MyAnimations/";
		}
		// Creates the folder on first use so later file listing and writing find it.
		if(!Directory.Exists(myDataPath))
		{
			Directory.CreateDirectory(myDataPath);
		}
	}
	
	void LoadFrames(string fileName)
	{
		// Clearing first makes the loaded frames replace the current ones instead of appending to
		// them.
		FramesClear();
		using(StreamReader tr = new StreamReader(myDataPath + fileName + ".txt")) //path name
		{
			// The file layout is a name line and a frame-count line, then seven lines per frame:
			// left hand, right hand, left leg, right leg, torso and main string positions, then
			// speed. This matches what SaveFrames writes.
			animationName = tr.ReadLine();
			int framesC = int.Parse(tr.ReadLine());
			for(int i = 0; i < framesC; i++)
			{
				lhString.framePos.Add(StringToVec3(tr.ReadLine()));
				rhString.framePos.Add(StringToVec3(tr.ReadLine()));
				lfString.framePos.Add(StringToVec3(tr.ReadLine()));
				rfString.framePos.Add(StringToVec3(tr.ReadLine()));
				torsoString.framePos.Add(StringToVec3(tr.ReadLine()));
				allString.framePos.Add(StringToVec3(tr.ReadLine()));
				allString.frameSpeed.Add(int.Parse(tr.ReadLine()));
			}
			tr.Close();
		}
		
		// With 4 frames loaded, frameNum becomes 4. The next Update clamps it to 3, and the switch
		// then eases the puppet to the last frame.
		frameNum = allString.framePos.Count;
		// An empty animation starts no switch.
		frameSwitch = frameNum > 0;
		loading = false;
		
	}
	
	void SaveFrames()
	{
		// The dialog closes before writing, so it is not redrawn while the save runs.
		saving = false;
		
		CheckPlatform();
		
		check = false;
		// StreamWriter creates the file, or overwrites it if it already exists.
		StreamWriter sr = new StreamWriter(myDataPath+animationName+".txt"); //name of text document
		
		sr.WriteLine(""+animationName);
		// The frame count comes from the main string's list and bounds the loop below for every
		// part.
		sr.WriteLine(""+allString.framePos.Count);
		for (int i = 0; i < allString.framePos.Count; i++)
		{
			//write line
			sr.WriteLine(Vec3ToString(lhString.framePos[i]));
			sr.WriteLine(Vec3ToString(rhString.framePos[i]));
			sr.WriteLine(Vec3ToString(lfString.framePos[i]));
			sr.WriteLine(Vec3ToString(rfString.framePos[i]));
			sr.WriteLine(Vec3ToString(torsoString.framePos[i]));
			sr.WriteLine(Vec3ToString(allString.framePos[i]));
			sr.WriteLine(""+allString.frameSpeed[i]);
		}
		sr.Close();
		
		nameCheck = false;
		options = true;
	}
	
	Vector3 StringToVec3(string rString)
    {
        //Logic for when save/loading across levels
        string[] temp = rString.Substring(1, rString.Length - 2).Split(','); //splits array into values separated by commas
        // Substring drops the first and last characters, the parentheses, so "(1.000, 2.500,
        // -3.000)" splits into "1.000", " 2.500" and " -3.000". float.Parse accepts the leading
        // spaces, and invariant culture reads "." as the decimal point on any locale.
        float x = float.Parse(temp[0], CultureInfo.InvariantCulture);
        float y = float.Parse(temp[1], CultureInfo.InvariantCulture);
        float z = float.Parse(temp[2], CultureInfo.InvariantCulture);
        Vector3 rValue = new Vector3(x, y, z);
        return rValue;
    }
	
	//as StringToVec3 reads it back, on every system
	string Vec3ToString(Vector3 v)
	{
		// F3 rounds to three decimals, so 1.23456 is written as "1.235". A reloaded pose can
		// differ from the saved one by up to 0.0005 on each axis.
		return "(" + v.x.ToString("F3", CultureInfo.InvariantCulture) + ", " + v.y.ToString("F3", CultureInfo.InvariantCulture) + ", " + v.z.ToString("F3", CultureInfo.InvariantCulture) + ")";
	}
}
