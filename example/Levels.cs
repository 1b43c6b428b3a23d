// the host's part: builds each level in code, with the objects that its scripts look up and blank placeholder art
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builders for three named levels; each one creates GameObjects in code, adds the scripts they
/// need and fills those scripts' public fields directly or through reflection.
/// </summary>
public static class Levels
{
	//each rig part and where it hangs
	static readonly string rig = "pupAcc 0 6.4,pupN 0 4.8,pupH 0 5.5,pupHL -0.4 5.5,pupHR 0.4 5.5,pupShL -0.6 4.5,pupShR 0.6 4.5,"
		+ "pupUAL -0.8 4.1,pupUAR 0.8 4.1,pupEL -0.9 3.7,pupER 0.9 3.7,pupLAL -1 3.3,pupLAR 1 3.3,pupWL -1.1 2.9,pupWR 1.1 2.9,"
		+ "pupAL -1.1 2.6,pupAR 1.1 2.6,pupT 0 4,pupHip 0 3,pupLJL -0.3 2.8,pupLJR 0.3 2.8,pupULL -0.3 2.3,pupULR 0.3 2.3,"
		+ "pupKL -0.3 1.8,pupKR 0.3 1.8,pupLLL -0.3 1.2,pupLLR 0.3 1.2,pupFL -0.3 0.5,pupFR 0.3 0.5";

	/// <summary>
	/// Host.LoadLevel looks builders up by these names, so Register has to run before the first
	/// level loads.
	/// </summary>
	public static void Register()
	{
		Host.Register("PuppetEdit", PuppetEdit);
		Host.Register("Theatre", Theatre);
		Host.Register("MathQuizGame", MathQuizGame);
	}

	/// <summary>
	/// The GUICamera carries the editor scripts, and Puppet must run after PuppetEdit is added
	/// because it writes into that component's fields.
	/// </summary>
	static void PuppetEdit()
	{
		GameObject cam = Make("GUICamera", null, 0f, 3f, -10f);
		cam.AddComponent<Camera>();
		PuppetEdit edit = cam.AddComponent<PuppetEdit>();
		Puppet(cam, edit);
		edit.mySkin = new GUISkin();
		edit.logoMat = Art("logoMat");
		edit.eyesMat = Art("eyesMat");
		edit.mouthMat = Art("mouthMat");
		edit.eyebrowsMat = Art("eyebrowsMat");
		// GUIControl sits on the same camera object, and its panel fields are filled below.
		GUIControl control = cam.AddComponent<GUIControl>();

		GameObject mainCamera = Make("Main Camera", null, 1.19f, 2.54f, -9.8f);
		mainCamera.AddComponent<Camera>();
		// The main camera is given the GUICamera's transform.
		mainCamera.AddComponent<EditCamera>().cam = cam.transform;

		// Each Panel call returns the panel's root object, whose children are the buttons named in
		// the call.
		control.puppetSelect = Panel("puppetSelect", cam, "puppet1", "puppet2", "puppet3", "puppet4", "puppet5");
		control.headSelect = Panel("headSelect", cam, "headSelect", "eyes", "eyebrows", "mouth", "skin", "hair");
		control.headShape = Panel("headShape", cam, "headShapeUp", "headShapeDown", "headAccUp", "headAccDown");
		// The two number texts hang under the head shape panel, next to its buttons.
		Text("headNum", control.headShape);
		Text("accNum", control.headShape);
		control.shirtSelect = Panel("shirtSelect", cam, "shortSleeve", "longSleeve", "logoButton");
		control.pantsSelect = Panel("pantsSelect", cam, "shorts", "pants", "shoes");
		// The logo editing panel is made with no buttons.
		control.logoEdit = Panel("logoEdit", cam);
	}

	/// <summary>
	/// Unlike PuppetEdit, the rig and mounts go into TheatrePuppetAssign, while Theatre gets the
	/// strings and the dash.
	/// </summary>
	static void Theatre()
	{
		GameObject cam = Make("GUICamera", null, 0f, 3f, -10f);
		cam.AddComponent<Camera>();
		cam.AddComponent<GUIText>();
		Theatre theatre = cam.AddComponent<Theatre>();
		TheatrePuppetAssign assign = cam.AddComponent<TheatrePuppetAssign>();
		Puppet(cam, assign);
		theatre.mySkin = new GUISkin();

		//where a puppet's hands, feet, torso and top bar hang in the GUICamera's view
		theatre.leftHand = String("LeftHand", -1.5f, 3.5f);
		theatre.rightHand = String("RightHand", 1.5f, 3.5f);
		theatre.leftLeg = String("LeftLeg", -0.6f, 0.5f);
		theatre.rightLeg = String("RightLeg", 0.6f, 0.5f);
		theatre.torso = String("Torso", 0f, 4f);
		theatre.mainString = String("MainString", 0f, 5f);

		// The dash and its options button are root objects placed by world position after they are
		// made.
		TheatreGui dash = TheatreButton("guiDash", null);
		dash.transform.position = new Vector3(1.2f, 0.5f, 0f);
		theatre.theatreDash = dash.transform;
		TheatreButton("guiDashOptions", null).transform.position = new Vector3(-0.17f, 0.5f, 0f);
		// The play button's object is kept so that playMode can point its playStop field at it
		// below.
		GameObject playButton = TheatreButton("playButton", null).gameObject;
		foreach(string name in new string[] { "dashActivator", "options", "load", "mainMenu", "reset", "save" })
		{
			TheatreButton(name, null);
		}
		TheatreButton("playMode", null).playStop = playButton;

		// The frame panel is a plain object named "frame panel", and its children get TheatreGui
		// rather than GUIButtons.
		dash.editButtons = Make("frame panel", null, 0f, 0f, 0f);
		foreach(string name in new string[] { "addFrame", "storeFrame", "removeFrame", "frameUp", "frameDown", "speedUp", "speedDown" })
		{
			TheatreButton(name, dash.editButtons);
		}
		Text("speedText", dash.editButtons);
		Text("frameText", dash.editButtons);
		// One puppet select panel is shared by the dash and the assign script.
		dash.puppetSelect = assign.puppetSelect = Panel("puppetSelect", cam, "puppet1", "puppet2", "puppet3", "puppet4", "puppet5");

		GameObject ads = Make("Ads", null, 0f, 0f, 0f);
		ads.AddComponent<AdMobPlugin>();
		ads.AddComponent<AdMobScript>();
		Make("puppetStage", null, 0f, 0f, 0f).AddComponent<stageEdit>();
	}

	/// <summary>
	/// WheelOfDeath subtracts Time.deltaTime each Update, so with this engine's fixed 0.02 second
	/// step a 30 second cooldown lasts 1500 frames.
	/// </summary>
	static void MathQuizGame()
	{
		GameObject quiz = Make("MathQuiz", null, 0f, 0f, 0f);
		quiz.AddComponent<QuizGui>();
		quiz.AddComponent<WheelOfDeath>().cooldown = 30f;
	}

	//the rig, the mounts and the prefabs for PuppetEdit and Theatre; assign is PuppetEdit or TheatrePuppetAssign
	static void Puppet(GameObject cam, MonoBehaviour assign)
	{
		// If an entry names no public field of the assign script, GetField returns null and
		// SetValue throws.
		foreach(string part in rig.Split(','))
		{
			string[] p = part.Split(' ');
			GameObject go = Make(p[0], null, float.Parse(p[1]), float.Parse(p[2]), 0f, p[0]);
			assign.GetType().GetField(p[0]).SetValue(assign, go);
			if(p[0] == "pupFL" || p[0] == "pupFR")
			{
				// The nested calls build from the inside out: Shoe under the foot, theShoe
				// (material "shoe") under Shoe, then laces (material "laces") under theShoe.
				Make("laces", Make("theShoe", Make("Shoe", go.transform).transform, "shoe").transform, "laces");
			}
		}
		// pupSkin must be a public field already holding a list, because the builder only adds to
		// it; the loop adds "skin 0" to "skin 27".
		List<Material> skins = (List<Material>)assign.GetType().GetField("pupSkin").GetValue(assign);
		for(int i = 0; i < 28; i++)
		{
			skins.Add(Art("skin " + i));
		}

		PuppetParts parts = cam.AddComponent<PuppetParts>();
		List<GameObject> prefabs = new List<GameObject>();
		// Each entry is "name count", where count is the number of face materials, so "Head2 3"
		// gives Face the materials "Head2 face 0", "Head2 face 1" and "Head2 face 2".
		foreach(string head in new string[] { "Head1 5", "Head2 3", "Head3 4", "rabbitHead 3", "frogHead 2" })
		{
			string[] h = head.Split(' ');
			GameObject root = Make(h[0], null);
			GameObject face = Make("Face", root.transform);
			face.AddComponent<FaceTexture>();
			string[] faceMaterials = new string[int.Parse(h[1])];
			for(int i = 0; i < faceMaterials.Length; i++)
			{
				faceMaterials[i] = h[0] + " face " + i;
			}
			Paint(face, faceMaterials);
			// Head and eyeBrows hang under Face, not under the head's root.
			Make("Head", face.transform, "head");
			Make("eyeBrows", face.transform, "eyeBrows");
			parts.heads.Add(root);
		}
		foreach(string shirt in new string[] { "ShirtLongSleeve", "ShirtShortSleeve" })
		{
			GameObject root = Make(shirt, null);
			Transform torso = Make("torso", root.transform).transform;
			Make("Sphere", torso, "torso");
			Make("logo", torso, "logo");
			// Upper sleeves get three materials, and lower sleeves get one.
			Make("sleeve", Make("upperLeft", root.transform).transform, "sleeve 0", "sleeve 1", "sleeve 2");
			Make("sleeve", Make("upperRight", root.transform).transform, "sleeve 0", "sleeve 1", "sleeve 2");
			Make("sleeve", Make("lowerLeft", root.transform).transform, "sleeve");
			Make("sleeve", Make("lowerRight", root.transform).transform, "sleeve");
			parts.shirts.Add(root);
		}
		foreach(string pants in new string[] { "Pants", "Shorts" })
		{
			GameObject root = Make(pants, null);
			Make("Sphere", Make("hips", root.transform).transform, "hips");
			// The pants reuse the child name "sleeve" for their leg pieces.
			Make("sleeve", Make("upperLeft", root.transform).transform, "leg 0", "leg 1");
			Make("sleeve", Make("upperRight", root.transform).transform, "leg 0", "leg 1");
			Make("sleeve", Make("lowerLeft", root.transform).transform, "leg 0", "leg 1", "leg 2");
			Make("sleeve", Make("lowerRight", root.transform).transform, "leg 0", "leg 1", "leg 2");
			parts.pants.Add(root);
		}

		//the first accessory stands for none; the head mount holds one child per accessory, inactive at first
		GameObject headMount = Make("headMount", null, 0f, 6.2f, 0f);
		// Each accessory is made twice: once as a root object for the accessory list, and once as
		// an inactive child of the head mount with the same name.
		foreach(string accessory in new string[] { "noAccessory", "hat", "bow", "glasses" })
		{
			parts.headAccessories.Add(Make(accessory, null, accessory));
			Make(accessory, headMount.transform, accessory).SetActive(false);
		}

		//prefabs stay out of the level, to be cloned
		prefabs.AddRange(parts.heads);
		prefabs.AddRange(parts.shirts);
		prefabs.AddRange(parts.pants);
		prefabs.AddRange(parts.headAccessories);
		// Removing the prefabs from Host.objects hides them from GameObject.Find and from every
		// frame message, but they can still be cloned.
		foreach(GameObject prefab in prefabs)
		{
			KeepOut(prefab);
		}

		// Global starts from the first item of each list, which for accessories is noAccessory.
		Global global = cam.AddComponent<Global>();
		global.head = parts.heads[0];
		global.shirt = parts.shirts[0];
		global.pants = parts.pants[0];
		global.headAcc = parts.headAccessories[0];
	}

	/// <summary>
	/// Host.objects lists children as well as roots, so the removal has to recurse.
	/// </summary>
	static void KeepOut(GameObject prefab)
	{
		Host.objects.Remove(prefab);
		foreach(Transform child in prefab.transform)
		{
			KeepOut(child.gameObject);
		}
	}

	static GameObject Make(string name, Transform parent, params string[] materials)
	{
		return Make(name, parent, 0f, 0f, 0f, materials);
	}

	/// <summary>
	/// The constructor adds the object to Host.objects, and the position is set after the parent so
	/// that x, y and z are local to it; with no material names, no Renderer is added.
	/// </summary>
	static GameObject Make(string name, Transform parent, float x, float y, float z, params string[] materials)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		if(materials.Length > 0)
		{
			Paint(go, materials);
		}
		return go;
	}

	static void Paint(GameObject go, string[] materials)
	{
		Renderer renderer = go.AddComponent<Renderer>();
		renderer.sharedMaterials = new Material[materials.Length];
		for(int i = 0; i < materials.Length; i++)
		{
			renderer.sharedMaterials[i] = new Material(materials[i]);
		}
	}

	/// <summary>
	/// The blank texture carries the material's name, so inspecting the material can show which art
	/// it stands for.
	/// </summary>
	static Material Art(string name)
	{
		return new Material(name) { mainTexture = Blank(name) };
	}

	static Texture2D Blank(string name)
	{
		return new Texture2D(1, 1) { name = name };
	}

	//fills each texture field of a script with a blank texture named after it
	static void Textures(MonoBehaviour script)
	{
		// This covers every public field whose type is Texture or derives from it, and each is
		// named after its field.
		foreach(System.Reflection.FieldInfo field in script.GetType().GetFields())
		{
			if(typeof(Texture).IsAssignableFrom(field.FieldType))
			{
				field.SetValue(script, Blank(field.Name));
			}
		}
	}

	static Transform String(string name, float x, float y)
	{
		// The string is a root object, so x and y are world coordinates, and 0.4 is the collider's
		// radius.
		GameObject go = Make(name, null, x, y, 0f, "string");
		go.AddComponent<PuppetStrings>();
		go.AddComponent<Collider>().radius = 0.4f;
		return go.transform;
	}

	static TheatreGui TheatreButton(string name, GameObject panel)
	{
		// A null panel makes the button a root object.
		GameObject go = Make(name, panel == null ? null : panel.transform);
		go.AddComponent<GUITexture>();
		TheatreGui gui = go.AddComponent<TheatreGui>();
		Textures(gui);
		return gui;
	}

	//a panel of buttons, named apart from them
	static GameObject Panel(string name, GameObject cam, params string[] buttons)
	{
		// The suffix keeps a panel apart from a button of the same name: GameObject.Find takes the
		// first match in Host.objects, and "headSelect panel" is made before its own "headSelect"
		// button.
		GameObject panel = Make(name + " panel", null);
		foreach(string button in buttons)
		{
			GameObject go = Make(button, panel.transform);
			go.AddComponent<GUITexture>();
			GUIButtons script = go.AddComponent<GUIButtons>();
			script.guiCam = cam.transform;
			Textures(script);
		}
		return panel;
	}

	static void Text(string name, GameObject panel)
	{
		// The panel must not be null, because its transform is read.
		GameObject go = Make(name, panel.transform);
		go.AddComponent<GUIText>();
		go.AddComponent<FrameSpeedText>();
	}
}
