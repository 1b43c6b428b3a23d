/*
 * Runs a puppet customization screen. An immediate-mode GUI edits private fields: face texture
 * tiles, a skin material index, a head-accessory index and RGB bytes for shirt, pants, shoes,
 * laces and accessory. Start reads all five saved puppets from PlayerPrefs into the Global
 * component's Puppets array, copies slot currentGo into those fields and builds the head, shirt
 * and pants by instantiating prefabs under the puppet's bone objects. FixedUpdate reapplies
 * materials and colors from the fields on every physics step, so the GUI only has to change
 * values. SAVE copies the fields back into Puppets[currentGo] and rewrites every slot's
 * PlayerPrefs keys.
 */
using UnityEngine;
using System.Collections.Generic;

public class PuppetEdit : MonoBehaviour {
	
	//this script is in charge of passing all the customized objects (head, shirt/torso, arms, legs, hands, 
	//feet, pants, objects in head, etc.)
	
	//-- gameobjects to manipulate (change in texture, color, add object) in Unity Editor --//
	public GameObject  pupAcc; 
	/// <summary>
	/// Each of these must be assigned in the Inspector, since the instantiate and color methods
	/// read them unconditionally, most of them on every physics step.
	/// </summary>
	public GameObject  pupN;
	public GameObject  pupAR;
	public GameObject  pupAL;
	public GameObject  pupShR;
	public GameObject  pupShL;
	public GameObject  pupER;
	public GameObject  pupEL;
	public GameObject  pupWR;
	public GameObject  pupWL;
	public GameObject  pupH;
	public GameObject  pupUAL;
	public GameObject  pupUAR;
	public GameObject  pupLAL;
	public GameObject  pupLAR;
	public GameObject  pupHL;
	public GameObject  pupHR;
	public GameObject  pupT;
	public GameObject  pupHip;
	public GameObject  pupLJL;
	public GameObject  pupLJR;
	public GameObject  pupKL;
	public GameObject  pupKR;
	public GameObject  pupULL;
	public GameObject  pupULR;
	public GameObject  pupLLL;
	public GameObject  pupLLR;
	public GameObject  pupFL;
	public GameObject  pupFR;
	
	//list of materials for skin color
	public List<Material> pupSkin = new List<Material>();
	
	//skins for the Unity GUI
	public GUISkin mySkin;
	
	//rectangle offset for the eyes, eyebrows, mouth, logo
	private Vector2 eyesOffset;
	/// <summary>
	/// UV offsets into a texture atlas of 0.1-wide tiles, chosen with CreateOffsetButton and
	/// applied by FaceTexture (eyes, eyebrows, mouth) or ShirtColor (logo); SavePuppet stores them
	/// as head.curEyes, curMouth, curEyebrows and shirt.curLogo.
	/// </summary>
	private Vector2 eyebrowsOffset;
	private Vector2 mouthOffset;
	private Vector2 logoOffset;
	
	//Puppet integers
	public int currentGo;
	public int currentTex;
	
	//puppet 
	public int curHead;
	public int curEyes;
	public int curMouth;
	public int curBrows;
	public int curShirt;
	public int curLogo;
	/// <summary>
	/// Index into pupSkin, used by FaceTexture, ShirtColor and PantsColor. The skin grid can set it
	/// to 0–8 on page 0, 10–18 on page 1 and 19–27 on page 2, so pupSkin needs at least 28 entries.
	/// </summary>
	public int curSkin;
	public int curPants;
	/// <summary>
	/// 0 means no accessory: FixedUpdate skips HeadAccessoryCol then, and any other value indexes
	/// parts.headAccessories.
	/// </summary>
	public int curAcc;
	
	//Gui page integer
	public int curLogoPage;
	/// <summary>
	/// Page indices kept between GUI frames; CreatePageButtons keeps logo and face pages within
	/// 0–4, and the skin panel keeps curSkinPage within 0–2.
	/// </summary>
	public int curHeadPage;
	public int curEyesPage;
	public int curEyebrowsPage;
	public int curMouthPage;
	public int curSkinPage;
	
	//color integer for each clothing item
	private byte shirtColRed = 60;
	/// <summary>
	/// Bytes, so each channel stays in 0–255; the sliders return floats that are cast back to byte.
	/// LoadPuppet overwrites these defaults in Start.
	/// </summary>
	private byte shirtColGreen = 60;
	private byte shirtColBlue = 60;
	
	private byte pantsColRed = 20;
	private byte pantsColBlue = 20;
	private byte pantsColGreen = 20;
	
	private byte shoeColRed = 100;
	private byte shoeColGreen = 100;
	private byte shoeColBlue = 100;
	
	private byte lacesColRed = 120;
	private byte lacesColBlue = 120;
	private byte lacesColGreen = 120;
	
	private byte accessoryColRed = 120;
	private byte accessoryColBlue = 120;
	private byte accessoryColGreen = 120;
	
	
	//string for PlayerPrefs with Load Puppet
	private string puppetPart;
	/// <summary>
	/// Prefab names that SaveData writes to PlayerPrefs, one puppet at a time.
	/// </summary>
	private string strHead;
	private string strShirt;
	private string strPants;
	
	/// <summary>
	/// Chooses which panel OnGUI draws. "main" shows the navigation buttons; any other value shows
	/// a BACK button plus the panel whose name matches.
	/// </summary>
	public string curGui = "main";
	
	//kind of obsolete, since I'm not making dynamic rain of eyes and mouth animations
	private int theEye = 365;
	private int theMouth = 1;
	private int theSun;
	private int theEarth;
	
	private bool quitting;
	
	//Global stuff
	Global global;
	
	//GUI stuff
	private float screenX;
	/// <summary>
	/// Computed once in Start from the screen size, so the main-page buttons keep this layout if
	/// the window is later resized.
	/// </summary>
	private float screenY;
	private float butX;
	private float butY;
	
	//puppet STUFF
	public MyPuppets puppet1;
	
	//...get script from PuppetParts
	public PuppetParts parts;
	
	/// <summary>
	/// Fetched again on every FaceTexture call rather than cached once.
	/// </summary>
	private FaceTexture thisFace;
	

	//logo
	public Material logoMat;
	/// <summary>
	/// The mainTexture of each material is the atlas that CreateOffsetButton shows as a 3×3 grid of
	/// tiles.
	/// </summary>
	public Material eyesMat;
	public Material mouthMat;
	public Material eyebrowsMat;
	
	/// <summary>
	/// Order matters. parts and global must be fetched before LoadData, which indexes parts.heads,
	/// parts.shirts and parts.pants and fills global.Puppets. LoadPuppet then reads the slot at
	/// currentGo that LoadData filled. Both components are looked up on this same GameObject.
	/// </summary>
	private void Start () {
		
		//initiate script
		parts = GetComponent("PuppetParts") as PuppetParts;
		global = GetComponent("Global") as Global;
		
		//define GUI stuff
		screenX = Screen.width * 0.75f;
		screenY = Screen.height * 0.01f;
		butX = Screen.width * 0.15f;
		butY = Screen.height * 0.1f;
		
		//load player prefs
		LoadData ();

		//Sets our puppet to a selected puppet from the list of 5
		puppet1 = global.Puppets[currentGo];
		
		//loads the puppet
		LoadPuppet();

		//method that instantiates selected parts onto our main puppet
		HeadInstantiate();
		// LoadPuppet already built these parts; these calls rebuild them, and each method first
		// destroys the children the previous call left on the bones.
		ShirtInstantiate();
		PantsInstantiate();
	}
	
	/// <summary>
	/// Reapplies every color and material from the fields on each physics step, so a slider change
	/// shows on the model at the next step.
	/// </summary>
	private void FixedUpdate ()
	{	
		//insert methods called here
		FaceTexture();
		ShirtColor();
		PantsColor();
		ShoeColor();
		
		//if there's an accessory chosen, change the color of it
		if (curAcc != 0) {
			// Guards index 0, which stands for no accessory.
			HeadAccessoryCol();
		}
	}
	
	private void OnGUI ()
	{	
		//page buttons, and back to the main page
		if (curGui == "main") {
			// Four buttons stacked in the right quarter of the screen, each butY (10% of height)
			// below the previous one.
			if (GUI.Button (new Rect (screenX, screenY, butX, butY), "HEAD")) {
				curGui = "head";
			}
			if (GUI.Button (new Rect (screenX, screenY + butY, butX, butY), "UPPER BODY")) {
				curGui = "upper body";
			}
			if (GUI.Button (new Rect (screenX, screenY + butY * 2, butX, butY), "LOWER BODY")) {
				curGui = "lower body";
			}
			if (GUI.Button (new Rect (screenX, screenY + butY * 3, butX, butY), "SAVE")) {
				SavePuppet ();
			}
		}
		else if (GUI.Button (new Rect (Screen.width * 0.01f, screenY, butX, butY), "BACK")) {
			// Drawn at the left edge on every page except main, returning to the main page.
			curGui = "main";
		}
	
		//Head Accessory Sliders
		if (curGui == "headBut") {
			// These locals shadow the layout fields, so this panel uses its own layout: three
			// slider rows at 67% width and 40% height, each 15% of the screen height tall.
			float screenX = Screen.width * 0.67f;
			float screenY = Screen.height * 0.4f;
			float butX = Screen.width * 0.3f;
			float butY = Screen.height * 0.15f;
			
			if (curAcc != 0) {
				// HorizontalSlider returns a float between 0 and 255; the byte cast truncates it,
				// for example 254.7 becomes 254.
				accessoryColRed = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY, butX, butY), 
					accessoryColRed, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbRed"));
				accessoryColGreen = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + butY, butX, butY), 
					accessoryColGreen, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbGreen"));
				accessoryColBlue = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + butY * 2, butX, butY), 
					accessoryColBlue, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbBlue"));
			}
		}
		
		//Head Eyes
		if (curGui == "eyes") {
			// CreateOffsetButton returns the old offset unless a cell was clicked during this GUI
			// event. FaceTexture is called here so the face changes at once rather than at the
			// next FixedUpdate.
			eyesOffset = CreateOffsetButton (curEyesPage,eyesMat, eyesOffset);
			curEyesPage = CreatePageButtons (curEyesPage);
			FaceTexture();
		}
		
		//head eyebrows
		if (curGui == "eyebrows") {
			eyebrowsOffset = CreateOffsetButton (curEyebrowsPage,eyebrowsMat, eyebrowsOffset);
			curEyebrowsPage = CreatePageButtons (curEyebrowsPage);
			FaceTexture();
		}
		
		//head mouth
		if (curGui == "mouth") {
			mouthOffset = CreateOffsetButton (curMouthPage,mouthMat, mouthOffset);
			curMouthPage = CreatePageButtons (curMouthPage);
			FaceTexture();
		}

		//puppet skin
		else if (curGui == "skin") {
			// Chained with else to the mouth check. Since curGui holds a single string, this acts
			// like an independent if.
			float screenX = Screen.width * 0.66f;
			float butX = Screen.width * 0.0825f;
			float screenY = Screen.height * 0.18f;
			float butWidth = Screen.width * 0.11f;
			float butHeight = Screen.height * (0.26f);
			float butY = Screen.height * 0.01f + screenY;

			int tempNum = curSkin;
			mySkin.GetStyle ("plainButton").fontSize = Screen.width / 35;
			// The right arrow stops at page 2 and the left arrow at 0, matching the "n/3" label.
			if (GUI.Button (new Rect (screenX + butX * 3, Screen.height * 0.01f, butX, screenY), "", mySkin.GetStyle ("arrowRight"))) {
				if (curSkinPage < 2) {
					curSkinPage += 1;
				}
			}
			GUI.Box (new Rect (screenX + butX, Screen.height * 0.01f, butX * 2, screenY), curSkinPage + 1 + "/3", mySkin.GetStyle ("plainButton"));

			if (GUI.Button (new Rect (screenX, Screen.height * 0.01f, butX, screenY), "", mySkin.GetStyle ("arrowLeft"))) {
				if (curSkinPage > 0) {
					curSkinPage -= 1;
				}
			}

			//1 row
			for(int x = 0;x < 3;x++){
				for(int y = 0;y < 3;y++){
					// Each page starts at 9 × page. Page 0 maps row y and column x to x + 3y
					// (0–8); later pages add 1, so page 1 gives 10–18 and page 2 gives 19–27. For
					// example, page 2, y = 1, x = 2 gives 18 + 2 + 4 = 24.
					int tempPage = 9 * curSkinPage;
				
					if(curSkinPage == 0){
						if(y == 0){
							tempNum = tempPage + x;
						}
						if(y == 1){
							tempNum = tempPage + x + 3;
						}
						if(y== 2){
							tempNum = tempPage + x + 6;
						}
					}
					else{
						if(y == 0){
							tempNum = tempPage + x + 1;
						}
						if(y == 1){
							tempNum = tempPage + x + 4;
						}
						if(y== 2){
							tempNum = tempPage + x + 7;
						}
					}
	
					// Integer division gives 5, so each clickable box is 5 pixels wider and taller
					// than its cell and overlaps its neighbors.
					int offset = 10;
	
					Rect boxRect = new Rect (screenX + butWidth * x, butY + butHeight * y, butWidth + offset/2, butHeight + offset/2);
					// The preview sits inside the box, inset 8% of the cell width and 10% of its
					// height, and sized at 87% × 83% of the cell.
					Rect butRect = new Rect (screenX + butWidth * x + butWidth * 0.08f, butY + butHeight * y + butHeight * 0.1f, butWidth * 0.87f, butHeight * 0.83f);
					
					
					// Selecting only updates curSkin; the next FixedUpdate applies it to the
					// model.
					if (GUI.Button (boxRect, "", mySkin.GetStyle("plainButton"))) {
						curSkin = tempNum;
					}

					// The source rectangle is in normalized UVs from (0,0), sized by the
					// material's mainTextureScale, so a scale of (1,1) previews the whole texture.
					Rect sourceRect = new Rect (0, 0, pupSkin[tempNum].mainTextureScale.x, pupSkin[tempNum].mainTextureScale.y);
					
					// OnGUI runs once for each GUI event. Graphics.DrawTexture is only meaningful
					// in the Repaint pass, and the Button calls must still run in every pass to
					// receive clicks.
					if (Event.current.type == EventType.Repaint) {
					     Graphics.DrawTexture (butRect, pupSkin[tempNum].mainTexture, sourceRect, 0, 0, 0, 0, null);
					}
				}
			}
		}
		
		//head change shirt
		if (curGui == "upper body") {
			// Shirt color sliders, using the same layout as the accessory and pants sliders.
			float screenX = Screen.width * 0.67f;
			float screenY = Screen.height * 0.4f;
			float butX = Screen.width * 0.3f;
			float butY = Screen.height * 0.15f;
			shirtColRed = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY, butX, butY), 
				shirtColRed, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbRed"));
			shirtColGreen = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + butY, butX, butY), 
				shirtColGreen, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbGreen"));
			shirtColBlue = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + butY * 2, butX, butY), 
				shirtColBlue, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbBlue"));
				
		}
		
		//head change logo
		if (curGui == "logo") {
			// No FaceTexture call is needed here, because ShirtColor applies logoOffset to the
			// torso's logo on every FixedUpdate.
			logoOffset = CreateOffsetButton (curLogoPage, logoMat, logoOffset);
			curLogoPage = CreatePageButtons (curLogoPage);
		}
		
		//head get new pants
		if (curGui == "lower body") {
			float screenX = Screen.width * 0.67f;
			float screenY = Screen.height * 0.4f;
			float butX = Screen.width * 0.3f;
			float butY = Screen.height * 0.15f;
			
			pantsColRed = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY, butX, butY), 
				pantsColRed, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbRed"));
			pantsColGreen = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + butY, butX, butY), 
				pantsColGreen, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbGreen"));
			pantsColBlue = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + butY * 2, butX, butY), 
				pantsColBlue, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbBlue"));
		}
		
		//head do paint stuff
		if (curGui == "shoes") {
			// Two labeled groups: shoe sliders at 0, 1 and 2 row heights, and lace sliders at
			// 3.45, 4.45 and 5.45 row heights below screenY.
			float screenX = Screen.width * 0.67f;
			float screenY = Screen.height * 0.1f;
			float width = Screen.width * 0.3f;
			float height = Screen.height * 0.13f;
			
			GUI.Box(new Rect(screenX, screenY-Screen.height*0.05f, width, height*3.4f),"SHOE COLOR");
			shoeColRed = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY, width, height), 
				shoeColRed, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbRed"));
			shoeColGreen = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + height, width, height), 
				shoeColGreen, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbGreen"));
			shoeColBlue = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + height * 2, width, height), 
				shoeColBlue, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbBlue"));
				
			GUI.Box(new Rect(screenX, screenY + height * 3.1f, width, height*3.4f),"SHOE LACE COLOR");
			lacesColRed = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + height * 3.45f, width, height), 
				lacesColRed, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbRed"));
			lacesColGreen = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + height*4.45f, width, height), 
				lacesColGreen, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbGreen"));
			lacesColBlue = (byte)GUI.HorizontalSlider (new Rect (screenX, screenY + height * 5.45f, width, height), 
				lacesColBlue, 0, 255, mySkin.GetStyle("slider"), mySkin.GetStyle("thumbBlue"));
		}
		
	}
	
	/// <summary>
	/// Draws a 3×3 grid of tiles from a 10×10 atlas and returns the offset of the tile clicked, or
	/// the passed-in offset if none was clicked. The outer loop variable y is the screen column and
	/// the inner x is the screen row. The atlas column j is 3 × (page mod 3) + y. The atlas row k
	/// is x plus 0, 3 or 6 for pages 0–2, 3–5 and 6+. For example, page 4, y = 1, x = 2 gives j = 4
	/// and k = 5, drawn from UV (0.4, 0.5).
	/// </summary>
	private Vector2 CreateOffsetButton(int page, Material myMat, Vector2 offset)
	{
		float j = offset.x;
		float k = offset.y;
		
		
		float screenX = Screen.width * 0.66f;
		float butX = Screen.width * 0.0825f;
		float screenY = Screen.height * 0.18f;
		float butWidth = Screen.width * 0.11f;
		float butHeight = Screen.height * (0.26f);
		float butY = Screen.height * 0.01f + screenY;
		
		Vector2 offs = offset;
		
		for (int y = 0; y < 3; y++) {
			for (int x = 0; x < 3; x++) {
				if(page < 3){
					j = page * 3 + y;
					k = x ;
				}
				else if(page > 2 && page < 6)
				{
					j = (page - 3)* 3 + y;
					k = x + 3;
				}
				else if(page > 5){
					j = (page - 6)* 3 + y;
					k = x + 6; 
				}
				//set space between boxes
				int offset1 = 10;
				int offset2 = 10;
				
				// Each cell is butWidth × butHeight at column y and row x, widened by 5 pixels.
				Rect boxRect1 = new Rect (screenX + butWidth * y, butY + butHeight * x, butWidth + offset1/2, butHeight + offset1/2);
				// The tile image is inset 5 pixels from the left and 10 from the top, and is 10
				// pixels smaller each way.
				Rect butRect1 = new Rect (screenX + butWidth * y + offset1/2, butY + butHeight * x + offset1, butWidth - offset2, butHeight - offset2);
				Rect offRect = new Rect (j *0.1f, k*0.1f, 0.1f, 0.1f);
			
				//select
				if (GUI.Button (boxRect1, "", mySkin.GetStyle("plainButton"))) {
					// The stored offset is the drawn tile's origin with 0.1 added to V. For the
					// page 4 example above, the stored value is (0.4, 0.6).
					offs = new Vector2(j*0.1f, k*0.1f);
					offs = new Vector2(offs.x, offs.y + 0.1f);
				}
				if (Event.current.type == EventType.Repaint) {
				     Graphics.DrawTexture (butRect1, myMat.mainTexture, offRect, 0, 0, 0, 0, null);
				}
			}
		}
		// If several cells register a click in one event, the last one in loop order wins.
		return offs;
	}
	
	/// <summary>
	/// Draws the left and right arrows and an "n/5" label above the grid, and returns the page
	/// clamped to 0–4. The caller must store the result, because the int is passed by value.
	/// </summary>
	private int CreatePageButtons(int page)	{

		float screenX = Screen.width * 0.66f;
		float butX = Screen.width * 0.0825f;
		float screenY = Screen.height * 0.18f;
		float butWidth = Screen.width * 0.11f;
		float butHeight = Screen.height * (0.26f);
		float butY = Screen.height * 0.01f + screenY;

		// Changes the shared GUIStyle, so every later use of plainButton also gets this size; a
		// 1400-pixel-wide screen gives 1400 / 35 = 40.
		mySkin.GetStyle ("plainButton").fontSize = Screen.width / 35;

		if (GUI.Button (new Rect (screenX + butX * 3, Screen.height * 0.01f, butX, screenY), "", mySkin.GetStyle ("arrowRight"))) {
			if (page < 4) {
				page += 1;
			}
		}
		GUI.Box (new Rect (screenX + butX, Screen.height * 0.01f, butX * 2, screenY), page + 1 + "/5", mySkin.GetStyle ("plainButton"));

		if (GUI.Button (new Rect (screenX, Screen.height * 0.01f, butX, screenY), "", mySkin.GetStyle ("arrowLeft"))) {
			if (page > 0) {
				page -= 1;
			}
		}
		
		return page;
		
	}
	
	private void OurUniverse()//for experimental eye rain
	{
		//sun and earth
		theSun++;
		if (theSun == theEye) {
			theEarth = theMouth;//earth is the mouth then you put it back to 0
			theSun = 0;
		}
	}
	
	/// <summary>
	/// Writes all five puppet slots to PlayerPrefs, not just the edited one. global.Puppets needs
	/// at least five entries, each with head, shirt, pants and headAcc set.
	/// </summary>
	private void SaveData(){
		for (int i = 0; i < 5; i++) {
			strShirt = global.Puppets[i].shirt.shirtPrefab.name;
			strPants = global.Puppets[i].pants.pantsPrefab.name;
			strHead = global.Puppets[i].head.headPrefab.name;
			
			// The if chain maps i = 0–4 to "Puppet1"–"Puppet5", so the keys look like
			// "Puppet3.shirtRed".
			string SavePuppet = "Puppet1";
			if(i == 0)
			{
				SavePuppet = "Puppet1";
			}
			if(i == 1)
			{
				SavePuppet = "Puppet2";
			}
			if(i == 2)
			{
				SavePuppet = "Puppet3";
			}
			if(i == 3)
			{
				SavePuppet = "Puppet4";
			}
			if(i == 4)
			{
				SavePuppet = "Puppet5";
			}
			
			PlayerPrefs.SetString ("" + SavePuppet + ".head", strHead);
			PlayerPrefs.SetString ("" + SavePuppet + ".shirt", strShirt);
			PlayerPrefs.SetString ("" + SavePuppet + ".pants", strPants);
			
			PlayerPrefs.SetFloat ("" + SavePuppet + ".eyes1", global.Puppets[i].head.curEyes.x);
			PlayerPrefs.SetFloat ("" + SavePuppet + ".eyes2", global.Puppets[i].head.curEyes.y);
			PlayerPrefs.SetFloat ("" + SavePuppet + ".mouth1", global.Puppets[i].head.curMouth.x);
			PlayerPrefs.SetFloat ("" + SavePuppet + ".mouth2", global.Puppets[i].head.curMouth.y);
			PlayerPrefs.SetFloat ("" + SavePuppet + ".eyebrows1", global.Puppets[i].head.curEyebrows.x);
			PlayerPrefs.SetFloat ("" + SavePuppet + ".eyebrows2", global.Puppets[i].head.curEyebrows.y);
			PlayerPrefs.SetInt ("" + SavePuppet + ".head", global.Puppets[i].head.curHead);
			PlayerPrefs.SetInt ("" + SavePuppet + ".skin", global.Puppets[i].head.curSkin);
			//save head accessory
			PlayerPrefs.SetInt ("" + SavePuppet + ".headAcc", global.Puppets[i].headAcc.curAcc);
			// Byte channels are widened to int for PlayerPrefs; LoadData casts them back to byte.
			PlayerPrefs.SetInt ("" + SavePuppet + ".accRed", global.Puppets[i].headAcc.accColRed);
			PlayerPrefs.SetInt ("" + SavePuppet + ".accBlue", global.Puppets[i].headAcc.accColBlue);
			PlayerPrefs.SetInt ("" + SavePuppet + ".accGreen", global.Puppets[i].headAcc.accColGreen);
			
			//save shirt
			PlayerPrefs.SetInt ("" + SavePuppet + ".shirt", global.Puppets[i].shirt.curShirt);
			PlayerPrefs.SetFloat ("" + SavePuppet + ".logo1", global.Puppets[i].shirt.curLogo.x);
			PlayerPrefs.SetFloat ("" + SavePuppet + ".logo2", global.Puppets[i].shirt.curLogo.y);
			PlayerPrefs.SetInt ("" + SavePuppet + ".shirtRed", global.Puppets[i].shirt.shirtColRed);
			PlayerPrefs.SetInt ("" + SavePuppet + ".shirtBlue", global.Puppets[i].shirt.shirtColBlue);
			PlayerPrefs.SetInt ("" + SavePuppet + ".shirtGreen", global.Puppets[i].shirt.shirtColGreen);
			
			//save pants
			PlayerPrefs.SetInt ("" + SavePuppet + ".pants", global.Puppets[i].pants.curPants);
			PlayerPrefs.SetInt ("" + SavePuppet + ".pantsRed", global.Puppets[i].pants.pantsColRed);
			PlayerPrefs.SetInt ("" + SavePuppet + ".pantsBlue", global.Puppets[i].pants.pantsColBlue);
			PlayerPrefs.SetInt ("" + SavePuppet + ".pantsGreen", global.Puppets[i].pants.pantsColGreen);
			
			//save shoes
			PlayerPrefs.SetInt ("" + SavePuppet + ".shoeRed", global.Puppets[i].shoeColRed);
			PlayerPrefs.SetInt ("" + SavePuppet + ".shoeBlue", global.Puppets[i].shoeColBlue);
			PlayerPrefs.SetInt ("" + SavePuppet + ".shoeGreen", global.Puppets[i].shoeColGreen);
			
			//save shoe laces color
			PlayerPrefs.SetInt ("" + SavePuppet + ".lacesRed", global.Puppets[i].lacesColRed);
			PlayerPrefs.SetInt ("" + SavePuppet + ".lacesBlue", global.Puppets[i].lacesColBlue);
			PlayerPrefs.SetInt ("" + SavePuppet + ".lacesGreen", global.Puppets[i].lacesColGreen);
		}
	
	}
	
	//this is called in start
	//it loads the puppet with his clothes, colors, etc. 
	public void LoadData(){
		// Rebuilds all five slots from PlayerPrefs. A key that was never saved reads as 0 through
		// GetInt and GetFloat, so a first run gives head, shirt and pants index 0, black colors
		// and zero UV offsets.
		for(int i = 0; i < 5; i++){
		 string SavePuppet = "Puppet1";
			if(i == 0)
			{
				SavePuppet = "Puppet1";
			}
			if(i == 1)
			{
				SavePuppet = "Puppet2";
			}
			if(i == 2)
			{
				SavePuppet = "Puppet3";
			}
			if(i == 3)
			{
				SavePuppet = "Puppet4";
			}
			if(i == 4)
			{
				SavePuppet = "Puppet5";
			}
			
			PlayerPrefs.GetString ("" + SavePuppet + ".head", strHead);
			PlayerPrefs.GetString ("" + SavePuppet + ".shirt", strShirt);
			PlayerPrefs.GetString ("" + SavePuppet + ".pants", strPants);
			
			int k = PlayerPrefs.GetInt ("" + SavePuppet + ".head");
			
			// k must be a valid index into parts.heads; a saved index beyond the list throws here.
			global.Puppets[i].head = new Head (parts.heads[k]);
			global.Puppets[i].head.curHead = PlayerPrefs.GetInt ("" + SavePuppet + ".head");
			global.Puppets[i].head.curEyes = new Vector2(PlayerPrefs.GetFloat ("" + SavePuppet + ".eyes1"),
				PlayerPrefs.GetFloat ("" + SavePuppet + ".eyes2"));
			global.Puppets[i].head.curMouth = new Vector2(PlayerPrefs.GetFloat ("" + SavePuppet + ".mouth1"),
				PlayerPrefs.GetFloat ("" + SavePuppet + ".mouth2"));
			global.Puppets[i].head.curEyebrows = new Vector2(PlayerPrefs.GetFloat ("" + SavePuppet + ".eyebrows1"),
				PlayerPrefs.GetFloat ("" + SavePuppet + ".eyebrows2"));
			global.Puppets[i].head.curSkin = PlayerPrefs.GetInt ("" + SavePuppet + ".skin");
			
			//load head accessory
			global.Puppets[i].headAcc.curAcc = PlayerPrefs.GetInt ("" + SavePuppet + ".headAcc");
			// The byte cast keeps only the low 8 bits, which is harmless for values SaveData wrote
			// from bytes.
			global.Puppets[i].headAcc.accColRed = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".accRed");
			global.Puppets[i].headAcc.accColBlue = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".accBlue");
			global.Puppets[i].headAcc.accColGreen = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".accGreen");
			
			//load shirt
			int j = PlayerPrefs.GetInt ("" + SavePuppet + ".shirt");
			
			// As with the head, j and k1 must index parts.shirts and parts.pants.
			global.Puppets[i].shirt = new ShirtClass(parts.shirts[j]);
			global.Puppets[i].shirt.curShirt = PlayerPrefs.GetInt ("" + SavePuppet + ".shirt");
			global.Puppets[i].shirt.curLogo = new Vector2(PlayerPrefs.GetFloat ("" + SavePuppet + ".logo1"),
				PlayerPrefs.GetFloat ("" + SavePuppet + ".logo2"));
			global.Puppets[i].shirt.shirtColRed = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".shirtRed");
			global.Puppets[i].shirt.shirtColBlue = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".shirtBlue");
			global.Puppets[i].shirt.shirtColGreen = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".shirtGreen");
			
			//load pants
			int k1 = PlayerPrefs.GetInt ("" + SavePuppet + ".pants");
			
			global.Puppets[i].pants = new PantsClass(parts.pants[k1]);
			global.Puppets[i].pants.curPants = PlayerPrefs.GetInt ("" + SavePuppet + ".pants");
			global.Puppets[i].pants.pantsColRed = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".pantsRed");
			global.Puppets[i].pants.pantsColBlue = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".pantsBlue");
			global.Puppets[i].pants.pantsColGreen = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".pantsGreen");
			
			//load shoes
			global.Puppets[i].shoeColRed = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".shoeRed");
			global.Puppets[i].shoeColBlue = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".shoeBlue");
			global.Puppets[i].shoeColGreen = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".shoeGreen");
			
			//load shoe laces color
			global.Puppets[i].lacesColRed = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".lacesRed");
			global.Puppets[i].lacesColBlue = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".lacesBlue");
			global.Puppets[i].lacesColGreen = (byte)PlayerPrefs.GetInt ("" + SavePuppet + ".lacesGreen");
			
		}
		
	}

	//Saves your data into "global.Puppets[currentGo]"
	public void SavePuppet() {
		// When the slot is non-null, it is replaced with a fresh MyPuppets built from the current
		// head, shirt, pants and accessory prefabs. The assignments below then copy the editor's
		// fields into it.
		if(global.Puppets[currentGo] != null)
		{
			global.Puppets[currentGo] = new MyPuppets(puppet1.head.headPrefab, puppet1.shirt.shirtPrefab, puppet1.pants.pantsPrefab,puppet1.headAcc.accPrefab);
		}
		
		
		//save head
		global.Puppets[currentGo].head.headPrefab = puppet1.head.headPrefab;
		global.Puppets[currentGo].head.curEyes = eyesOffset;
		global.Puppets[currentGo].head.curMouth = mouthOffset;
		global.Puppets[currentGo].head.curEyebrows = eyebrowsOffset;
		global.Puppets[currentGo].head.curHead = curHead;
		global.Puppets[currentGo].head.curSkin = curSkin;
		
		//save head accessory
		global.Puppets[currentGo].headAcc.curAcc = curAcc;
		global.Puppets[currentGo].headAcc.accColRed = accessoryColRed;
		global.Puppets[currentGo].headAcc.accColBlue = accessoryColBlue;
		global.Puppets[currentGo].headAcc.accColGreen = accessoryColGreen;
		
		//save shirt
		global.Puppets[currentGo].shirt = puppet1.shirt;
		global.Puppets[currentGo].shirt.curShirt = curShirt;
		global.Puppets[currentGo].shirt.curLogo = logoOffset;
		global.Puppets[currentGo].shirt.shirtColRed = shirtColRed;
		global.Puppets[currentGo].shirt.shirtColBlue = shirtColBlue;
		global.Puppets[currentGo].shirt.shirtColGreen = shirtColGreen;
		
		//save pants
		global.Puppets[currentGo].pants = puppet1.pants;
		global.Puppets[currentGo].pants.curPants = curPants;
		global.Puppets[currentGo].pants.pantsColRed = pantsColRed;
		global.Puppets[currentGo].pants.pantsColBlue = pantsColBlue;
		global.Puppets[currentGo].pants.pantsColGreen = pantsColGreen;
		
		//save shoes
		global.Puppets[currentGo].shoeColRed = shoeColRed;
		global.Puppets[currentGo].shoeColGreen = shoeColGreen;
		global.Puppets[currentGo].shoeColBlue = shoeColBlue;
		
		//save shoe laces color
		global.Puppets[currentGo].lacesColRed = lacesColRed;
		global.Puppets[currentGo].lacesColGreen = lacesColGreen;
		global.Puppets[currentGo].lacesColBlue = lacesColBlue;
		//save our puppet data
		
		SaveData();
	}
	
	//loads everything that is in our player prefs. class of puppets (all 5 puppets current data)
    public void LoadPuppet() {
        {
			// The fields must be filled before the three instantiate calls below, because
			// HeadInstantiate reads curHead and the other two read puppet1's prefabs.
			puppet1 = global.Puppets[currentGo];
			//load head 
			eyesOffset = global.Puppets[currentGo].head.curEyes;
			mouthOffset = global.Puppets[currentGo].head.curMouth;
			eyebrowsOffset = global.Puppets[currentGo].head.curEyebrows;			
			
			curHead = global.Puppets[currentGo].head.curHead;
			
			curSkin = global.Puppets[currentGo].head.curSkin;
			
			//load head accessory
			curAcc = global.Puppets[currentGo].headAcc.curAcc;
			accessoryColRed = global.Puppets[currentGo].headAcc.accColRed;
			accessoryColBlue = global.Puppets[currentGo].headAcc.accColBlue;
			accessoryColGreen = global.Puppets[currentGo].headAcc.accColGreen;
			
			puppet1.shirt = global.Puppets[currentGo].shirt;
			curShirt = global.Puppets[currentGo].shirt.curShirt;
			logoOffset = global.Puppets[currentGo].shirt.curLogo;
			
			shirtColRed= global.Puppets[currentGo].shirt.shirtColRed;
			shirtColBlue= global.Puppets[currentGo].shirt.shirtColBlue;
			shirtColGreen= global.Puppets[currentGo].shirt.shirtColGreen;
			
			puppet1.pants = global.Puppets[currentGo].pants ;
			curPants = global.Puppets[currentGo].pants.curPants;
			
			pantsColRed = global.Puppets[currentGo].pants.pantsColRed;
			pantsColBlue = global.Puppets[currentGo].pants.pantsColBlue;
			pantsColGreen = global.Puppets[currentGo].pants.pantsColGreen;
			
			shoeColRed = global.Puppets[currentGo].shoeColRed;
			shoeColGreen = global.Puppets[currentGo].shoeColGreen;
			shoeColBlue = global.Puppets[currentGo].shoeColBlue;
			
			//load shoe laces color
			lacesColRed = global.Puppets[currentGo].lacesColRed;
			lacesColGreen = global.Puppets[currentGo].lacesColGreen;
			lacesColBlue = global.Puppets[currentGo].lacesColBlue;
			
			HeadInstantiate();
			ShirtInstantiate ();
			PantsInstantiate ();
		}
	}
	
	//instantiate head to puppet (remove old head, place new head onto puppet)
	public void HeadInstantiate ()
	{
		// Instantiate names a copy after its prefab with "(Clone)" appended, so earlier heads are
		// found that way. Only these five prefab names are removed; a head prefab with any other
		// name would stay under pupH.
		if (pupH.transform.FindChild ("Head1(Clone)") != null) {
			Destroy (pupH.transform.FindChild ("Head1(Clone)").gameObject);
		}
		
		//remove current heads from puppet
		if (pupH.transform.FindChild ("Head2(Clone)") != null) {
			Destroy (pupH.transform.FindChild ("Head2(Clone)").gameObject);
		}
		if (pupH.transform.FindChild ("Head3(Clone)") != null) {
			Destroy (pupH.transform.FindChild ("Head3(Clone)").gameObject);
		}
		if (pupH.transform.FindChild ("rabbitHead(Clone)") != null) {
			Destroy (pupH.transform.FindChild ("rabbitHead(Clone)").gameObject);
		}
		if (pupH.transform.FindChild ("frogHead(Clone)") != null) {
			Destroy (pupH.transform.FindChild ("frogHead(Clone)").gameObject);
		}
		
		//add in new head
		puppet1.head = new Head (parts.heads[curHead]);

		GameObject newHeadObjectInstantiate;
		// Spawned at the head bone's position with the prefab's own rotation. Reparenting keeps
		// that world pose.
		newHeadObjectInstantiate = (GameObject)Instantiate (puppet1.head.headPrefab, pupH.transform.position, puppet1.head.headPrefab.transform.rotation);
		
		newHeadObjectInstantiate.transform.parent = pupH.transform;
		
		
	}
	
	//instantiates shirt to puppet (remove old shirt, place new shirt onto puppet)
	public void ShirtInstantiate ()
	{
		//remove current shirt on puppet
		if (pupT.transform.FindChild ("torso") != null) {
			Destroy (pupT.transform.FindChild ("torso").gameObject);
		}
		// Parts left by the previous call were reparented children, not clone roots, so they are
		// found by their plain names. Arm and leg parts share names such as upperRight, but each
		// lookup searches only its own bone.
		if (pupUAR.transform.FindChild ("upperRight") != null) {
			Destroy (pupUAR.transform.FindChild ("upperRight").gameObject);
		}
		if (pupUAL.transform.FindChild ("upperLeft") != null) {
			Destroy (pupUAL.transform.FindChild ("upperLeft").gameObject);
		}
		if (pupLAL.transform.FindChild ("lowerLeft") != null) {
			Destroy (pupLAL.transform.FindChild ("lowerLeft").gameObject);
		}
		if (pupLAR.transform.FindChild ("lowerRight") != null) {
			Destroy (pupLAR.transform.FindChild ("lowerRight").gameObject);
		}
		
		//add in shirt
		GameObject shirt;
		// The shirt prefab needs five children named torso, upperRight, upperLeft, lowerLeft and
		// lowerRight. The root is moved to each bone before that child is detached, so each child
		// lands at its bone's position plus its offset within the prefab.
		shirt = (GameObject)Instantiate (puppet1.shirt.shirtPrefab, pupT.transform.position, Quaternion.identity);
		shirt.transform.FindChild ("torso").transform.parent = pupT.transform;
		shirt.transform.position = pupUAR.transform.position;
		shirt.transform.FindChild ("upperRight").transform.parent = pupUAR.transform;
		shirt.transform.position = pupUAL.transform.position;
		shirt.transform.FindChild ("upperLeft").transform.parent = pupUAL.transform;
		shirt.transform.position = pupLAL.transform.position;
		shirt.transform.FindChild ("lowerLeft").transform.parent = pupLAL.transform;
		shirt.transform.position = pupLAR.transform.position;
		shirt.transform.FindChild ("lowerRight").transform.parent = pupLAR.transform;
		// By now every part has been moved onto a bone, so this removes only the emptied
		// container.
		Destroy(shirt);
	}
	
	//instantiate pants to puppet (remove old pants, place new pants onto puppet)
	public void PantsInstantiate ()
	{
		//remove current pants on puppet
		if (pupHip.transform.FindChild ("hips") != null) {
			Destroy (pupHip.transform.FindChild ("hips").gameObject);
		}
		if (pupULL.transform.FindChild ("upperLeft") != null) {
			Destroy (pupULL.transform.FindChild ("upperLeft").gameObject);
		}
		if (pupULR.transform.FindChild ("upperRight") != null) {
			Destroy (pupULR.transform.FindChild ("upperRight").gameObject);
		}
		if (pupLLL.transform.FindChild ("lowerLeft") != null) {
			Destroy (pupLLL.transform.FindChild ("lowerLeft").gameObject);
		}
		if (pupLLR.transform.FindChild ("lowerRight") != null) {
			Destroy (pupLLR.transform.FindChild ("lowerRight").gameObject);
		}
		
		//add in pants
		GameObject pants;
		// Same scheme as ShirtInstantiate: the pants prefab needs children named hips, upperLeft,
		// upperRight, lowerLeft and lowerRight.
		pants = (GameObject)Instantiate (puppet1.pants.pantsPrefab, pupHip.transform.position, Quaternion.identity);
		pants.transform.FindChild ("hips").transform.parent = pupHip.transform;
		pants.transform.position = pupULL.transform.position;
		pants.transform.FindChild ("upperLeft").transform.parent = pupULL.transform;
		pants.transform.position = pupULR.transform.position;
		pants.transform.FindChild ("upperRight").transform.parent = pupULR.transform;
		pants.transform.position = pupLLL.transform.position;
		pants.transform.FindChild ("lowerLeft").transform.parent = pupLLL.transform;
		pants.transform.position = pupLLR.transform.position;
		pants.transform.FindChild ("lowerRight").transform.parent = pupLLR.transform;
		Destroy(pants);// use this so that it doesn't keep instantiating a new pants and stack them ontop of eachother
	}
	
	//changes the textures on the face
	private void FaceTexture ()
	{	
		// Needs a scene object named "Face" that has a FaceTexture component and a child named
		// "Head". The lookup runs on every physics step and on each GUI event while a face page is
		// open.
		thisFace = GameObject.Find("Face").GetComponent("FaceTexture") as FaceTexture;
		
		//setting the Eyebrows texture offset
		thisFace.EyebrowsChange (eyebrowsOffset);
		
		//setting the Mouth texture offset
		thisFace.MouthChange (mouthOffset);

		//setting the Eyes/Eyebrows/Eyelid texture offset
		thisFace.EyeChange (eyesOffset);
		
		GameObject.Find("Face").transform.FindChild("Head").transform.renderer.material = pupSkin[curSkin];
	}
	
	//changes the accessory's color
	private void HeadAccessoryCol ()
	{	
		
		// Activates the child of "headMount" whose name matches the accessory prefab at curAcc.
		// That child must already exist there under exactly that name.
		GameObject.Find("headMount").transform.FindChild(parts.headAccessories[curAcc].name).gameObject.SetActive(true);
		
		//receiving inputs (RGB values for Color32, which Color uses in later line) and has 1 alpha at the end
		Color32 accCol = new Color32(accessoryColRed, accessoryColGreen, accessoryColBlue, 1);
		
		//gets access to the Material on current headMount's child, sets the material's color for current headMount's child
		GameObject.Find("headMount").transform.FindChild(parts.headAccessories[curAcc].name).transform.renderer.material.color = accCol;
	}
	
	/// <summary>
	/// Always colors the hips and both upper-leg sleeves and leg joints, and sets pupAR and pupAL
	/// to the skin material. Lower legs and knees depend on the pants prefab's name: "Pants" tints
	/// them, "Shorts" shows skin. The upper-leg sleeve renderers need at least two material slots.
	/// </summary>
	private void PantsColor ()
	{	
		//creates a color32 object that uses one alpha (or 1) an alpha, it's for the outfit
		Color32 pantsCol = new Color32(pantsColRed, pantsColGreen, pantsColBlue, 1);
		
		//gets material from pupH
		Material bodyMat= pupH.transform.renderer.material;
		
		//sets the hip's material to selected color
		pupHip.transform.FindChild("hips").transform.FindChild("Sphere").transform.renderer.material.color = pantsCol;
			
		//---- Long Pants ----//
		if (puppet1.pants.pantsPrefab.transform.name == "Pants") {

			//the lower (namebrace)
			pupLLL.transform.FindChild ("lowerLeft").transform.FindChild ("sleeve").transform.renderer.material.color = pantsCol;
			pupLLR.transform.FindChild ("lowerRight").transform.FindChild ("sleeve").transform.renderer.material.color = pantsCol;
		
			//the knee
			pupKL.transform.renderer.material = bodyMat;//skin needs to show under the shorts
			// The knees take pupH's material and are then tinted with the pants color.
			pupKR.transform.renderer.material = bodyMat;
			pupKL.transform.renderer.material.color = pantsCol;
			pupKR.transform.renderer.material.color = pantsCol;
		}
		
		//---- shorts ----//
		//^this is for short pants
		if (puppet1.pants.pantsPrefab.transform.name == "Shorts") {
			//the lower (namebrace)
			pupLLL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];
			pupLLR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];

			//the knee
			pupKL.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
			pupKR.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
			
			pupKL.transform.renderer.material = pupSkin[curSkin];
			pupKR.transform.renderer.material = pupSkin[curSkin];
		}
		else {
			pupKL.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
			pupKR.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
		}
		
		//basic stuff that even your character has
		//change hand color to "Skin"
		pupAR.transform.renderer.material = pupSkin[curSkin];
		pupAL.transform.renderer.material = pupSkin[curSkin];
		
		//the upper
		pupULR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[0].color = pantsCol;
		pupULR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[1].color = pantsCol;
		
		//the upper
		pupULL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[0].color = pantsCol;
		pupULL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[1].color = pantsCol;
		
		//---- joints ----//
		//^when pants are selected, the joints become your pants' color so the joint doesn't show
		
		//the R and L joint
		pupLJR.transform.renderer.material.color = pantsCol;
		pupLJL.transform.renderer.material.color = pantsCol;
		
		//the hips joint
		pupHip.transform.FindChild("hips").transform.FindChild("Sphere").transform.renderer.material.color = new Color32(pantsColRed, pantsColGreen, pantsColBlue, 1);
	}
	
	//changes the shirt color (usually chest and arm)
	private void ShirtColor ()
	{	
		//creates a color32 object that uses one alpha, it's for the outfit
		Color32 shirtColor = new Color32(shirtColRed, shirtColGreen, shirtColBlue, 1);
		
		// pupH's material is copied onto the elbows before they are tinted in the long-sleeve
		// branch.
		Material bodyMat = pupH.transform.renderer.material;
		
		//the chest
		pupT.transform.FindChild("torso").transform.FindChild("Sphere").transform.renderer.material.color = shirtColor;

		//---- long sleeve ----//
		if (puppet1.shirt.shirtPrefab.transform.name == "ShirtLongSleeve") {
			//upperArm (shlaps and elbow)
			pupShR.transform.renderer.material.color = shirtColor;
			pupShL.transform.renderer.material.color = shirtColor;

			pupER.transform.renderer.material = bodyMat;
			pupEL.transform.renderer.material = bodyMat;
			pupER.transform.renderer.material.color = shirtColor;
			pupEL.transform.renderer.material.color = shirtColor;
			
			//the upper
			pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[0].color = shirtColor;
			pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[1].color = shirtColor;
			
			//the upper
			pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[0].color = shirtColor;
			pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[1].color = shirtColor;

			//the lower (namebrace)
			pupLAL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.material.color = shirtColor;
			pupLAR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.material.color = shirtColor;
		}
		
		//---- short sleeve ----//
		if (puppet1.shirt.shirtPrefab.transform.name == "ShirtShortSleeve") {

			//upperArm (shlaps)
			pupShR.transform.renderer.material.color = shirtColor;
			pupShL.transform.renderer.material.color = shirtColor;
			
			//elbow
			pupEL.transform.renderer.material = pupSkin[curSkin];
			pupER.transform.renderer.material = pupSkin[curSkin];
			
			//the upper
			pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[0] = pupSkin[curSkin];
			pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[1].color = shirtColor;
			pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[2].color = shirtColor;
			
			//the upper
			pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[0] = pupSkin[curSkin];
			pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[1].color = shirtColor;
			pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[2].color = shirtColor;

			//the upper (namebrace)
			pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];
			pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];
			
			//the lower (namebrace)
			pupLAR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];
			pupLAL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];

		}
		
		//---- no skin to hide ----//
		//set the following objects to the selected skin material	
		pupN.transform.renderer.material = pupSkin[curSkin];
		
		//hand material
		pupWL.transform.renderer.material = pupSkin[curSkin];
		pupWR.transform.renderer.material = pupSkin[curSkin];
		
		//head material
		pupHL.transform.renderer.material = pupSkin[curSkin];
		pupHR.transform.renderer.material = pupSkin[curSkin];
		
		//set texture offset on logo
		pupT.transform.FindChild("torso").transform.FindChild("logo").transform.renderer.material.mainTextureOffset = logoOffset;
	}
	//changes the shoes' color
	//changes the shoe laces' color
	private void ShoeColor ()
	{	
		//creates a color32 object that uses one alpha, it's for the outfit
		Color32 shoeCol = new Color32(shoeColRed, shoeColGreen, shoeColBlue, 255);
		Color32 lacesCol = new Color32(lacesColRed, lacesColGreen, lacesColBlue, 255);
		
		Transform shoeL = pupFL.transform.FindChild("Shoe").transform.FindChild("theShoe").transform;
		Transform shoeR = pupFR.transform.FindChild("Shoe").transform.FindChild("theShoe").transform;
		
		//shoes
		shoeR.transform.renderer.material.color = shoeCol;
		shoeL.transform.renderer.material.color = shoeCol;
		
		//laces
		shoeL.transform.FindChild("laces").transform.renderer.material.color = lacesCol;
		shoeR.transform.FindChild("laces").transform.renderer.material.color = lacesCol;
	}
}
