/*
 * Builds and paints a customizable puppet in the theatre scene from settings stored in
 * PlayerPrefs. Start reads five saved puppet slots into the shared Global list and copies the slot
 * picked by currentGo into this component's fields. It then spawns head, shirt and pants prefabs
 * onto the body's mount objects. Clothing prefabs are split so each named piece becomes a child of
 * its own mount, which is how the next rebuild finds and removes them. Every LateUpdate then
 * reapplies face offsets, skin materials and shirt, pants, shoe and accessory colors from those
 * fields. LoadPuppet must run after LoadData, since it reads the entries LoadData fills.
 */
using UnityEngine;
using System.Collections.Generic;

public class TheatrePuppetAssign : MonoBehaviour
{
    /// <summary>
    /// Mount objects assigned in the Inspector; the instantiate methods parent clothing pieces
    /// under the head, torso, arm, hip and leg mounts, and the color methods look up named children
    /// or renderers on them every frame, so a used mount left unassigned throws on the first call
    /// that reaches it.
    /// </summary>
    public GameObject pupAcc;
    public GameObject pupN;
    public GameObject pupAR;
    public GameObject pupAL;
    public GameObject pupShR;
    public GameObject pupShL;
    public GameObject pupER;
    public GameObject pupEL;
    public GameObject pupWR;
    public GameObject pupWL;
    public GameObject pupH;
    public GameObject pupUAL;
    public GameObject pupUAR;
    public GameObject pupLAL;
    public GameObject pupLAR;
    public GameObject pupHL;
    public GameObject pupHR;
    public GameObject pupT;
    public GameObject pupHip;
    public GameObject pupLJL;
    public GameObject pupLJR;
    public GameObject pupKL;
    public GameObject pupKR;
    public GameObject pupULL;
    public GameObject pupULR;
    public GameObject pupLLL;
    public GameObject pupLLR;
    public GameObject pupFL;
    public GameObject pupFR;
    /// <summary>
    /// Shown only while the Theatre component's options flag is true; LateUpdate sets its active
    /// state every frame.
    /// </summary>
    public GameObject puppetSelect;


    /// <summary>
    /// Texture offsets copied from the selected puppet by LoadPuppet; FaceTexture passes the first
    /// three to the face every frame, and ShirtColor writes logoOffset as the logo's
    /// mainTextureOffset.
    /// </summary>
    private Vector2 eyesOffset;
    private Vector2 eyebrowsOffset;
    private Vector2 mouthOffset;
    private Vector2 logoOffset;

    /// <summary>
    /// Skin materials indexed by curSkin; a slot with no saved skin reads index 0, so the list
    /// needs at least one entry and one for every saved skin index.
    /// </summary>
    public List<Material> pupSkin = new List<Material>();

    /// <summary>
    /// Index into global.Puppets for the puppet being shown; LoadData fills indices 0 to 4, so
    /// values outside that range have no loaded data.
    /// </summary>
    public int currentGo;
    /// <summary>
    /// Working copies of the selected puppet's part indices, written by LoadPuppet and read by the
    /// instantiate and color methods.
    /// </summary>
    private int curHead;
    private int curEyes;
    private int curMouth;
    private int curBrows;

    private int curShirt;
    private int curLogo;
    private int curSkin;
    private int curPants;
    private int curAcc;

    private string puppetPart;
    private string strHead;
    private string strShirt;
    private string strPants;

    /// <summary>
    /// These starting colors are overwritten by LoadPuppet during Start, before the first
    /// LateUpdate applies any color.
    /// </summary>
    private byte shirtColRed = 60;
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

    private string curGui = "main";
    private Theatre theatre;
    private Global global;

    private float screenX;
    private float screenY;
    private float butX;
    private float butY;

    /// <summary>
    /// Holds the selected entry of global.Puppets; its head, shirt and pants prefabs decide what
    /// gets spawned and which color branch runs.
    /// </summary>
    private MyPuppets puppet1;
    PuppetParts parts;
    FaceTexture thisFace;


    /// <summary>
    /// Needs Theatre, PuppetParts and Global on the same GameObject; the string form of
    /// GetComponent gives null when one is missing, and the later calls then throw.
    /// </summary>
    void Start()
    {
        theatre = GetComponent("Theatre") as Theatre;
        parts = GetComponent("PuppetParts") as PuppetParts;
        global = GetComponent("Global") as Global;

        // Layout sizes as fractions of the screen, e.g. a 1920 by 1080 screen gives screenX 1440,
        // screenY 10.8, butX 288 and butY 108.
        screenX = Screen.width * 0.75f;
        screenY = Screen.height * 0.01f;
        butX = Screen.width * 0.15f;
        butY = Screen.height * 0.10f;

        // LoadData must run before the index below, because it fills the Global entries that
        // puppet1 and LoadPuppet read.
        LoadData();
        puppet1 = global.Puppets[currentGo];

        // LoadPuppet already rebuilds the head, shirt and pants itself; the three calls after it
        // run the same teardown and rebuild a second time.
        LoadPuppet();
        HeadInstantiate();
        ShirtInstantiate();
        PantsInstantiate();
    }

    /// <summary>
    /// Runs every frame after all Update calls, so the puppet reflects whatever is in this
    /// component's fields at the end of each frame.
    /// </summary>
    void LateUpdate()
    {
        FaceTexture();
        ShirtColor();
        PantsColor();
        ShoeColor();

        // Accessory index 0 is never activated or recolored here, so a puppet with curAcc 0 keeps
        // whatever accessory state the mount already has.
        if (curAcc != 0)
        {
            HeadAccessoryCol();
        }

        if (theatre.options == true)
        {
            puppetSelect.SetActive(true);
        }

        else
        {
            puppetSelect.SetActive(false);
        }
    }

    //loads in all data
    public void LoadData()
    {
        // Reads five slots whose key prefixes are Puppet1 to Puppet5, one per index 0 to 4; keys
        // look like Puppet3.shirtRed, and global.Puppets must hold at least five entries with a
        // headAcc on each.
        for (int i = 0; i < 5; i++)
        {
            string playerName = "Puppet1";

            if(i == 0)
            {
                playerName = "Puppet1";
            }

            if (i == 1)
            {
                playerName = "Puppet2";
            }

            if (i == 2)
            {
                playerName = "Puppet3";
            }

            if (i == 3)
            {
                playerName = "Puppet4";
            }

            if (i == 4)
            {
                playerName = "Puppet5";
            }

            PlayerPrefs.GetString("" + playerName + ".head", strHead);
            PlayerPrefs.GetString("" + playerName + ".shirt", strShirt);
            PlayerPrefs.GetString("" + playerName + ".pants", strPants);

            // PlayerPrefs.GetInt returns 0 for a key that was never saved, so an empty slot loads
            // head, skin, shirt and pants index 0, zero offsets and black (0,0,0) colors.
            int head = PlayerPrefs.GetInt("" + playerName + ".head");
            // The saved index selects the template in parts.heads; a stored index past the end of
            // that collection throws here and stops the loading of the remaining slots.
            global.Puppets[i].head = new Head(parts.heads[head]);
            global.Puppets[i].head.curHead = PlayerPrefs.GetInt("" + playerName + ".head");
            global.Puppets[i].head.curEyes = new Vector2(PlayerPrefs.GetFloat("" + playerName + ".eyes1"), PlayerPrefs.GetFloat("" + playerName + ".eyes2"));
            global.Puppets[i].head.curMouth = new Vector2(PlayerPrefs.GetFloat("" + playerName + ".mouth1"), PlayerPrefs.GetFloat("" + playerName + ".mouth2"));
            global.Puppets[i].head.curEyebrows = new Vector2(PlayerPrefs.GetFloat("" + playerName + ".eyebrows1"), PlayerPrefs.GetFloat("" + playerName + ".eyebrows2"));
            global.Puppets[i].head.curSkin = PlayerPrefs.GetInt("" + playerName + ".skin");
            global.Puppets[i].headAcc.curAcc = PlayerPrefs.GetInt("" + playerName + ".headAcc");
            // The cast keeps only the low 8 bits in the default unchecked context, e.g. a stored
            // 300 becomes 44 and -1 becomes 255.
            global.Puppets[i].headAcc.accColRed = (byte)PlayerPrefs.GetInt("" + playerName + ".accRed");
            global.Puppets[i].headAcc.accColBlue = (byte)PlayerPrefs.GetInt("" + playerName + ".accBlue");
            global.Puppets[i].headAcc.accColGreen = (byte)PlayerPrefs.GetInt("" + playerName + ".accGreen");

            int shirt = PlayerPrefs.GetInt("" + playerName + ".shirt");
            // Shirt and pants are built the same way as the head: the saved index picks a template
            // from PuppetParts, then the saved colors and logo offset are written onto the new
            // object.
            global.Puppets[i].shirt = new ShirtClass(parts.shirts[shirt]);
            global.Puppets[i].shirt.curShirt = PlayerPrefs.GetInt("" + playerName + ".shirt");
            global.Puppets[i].shirt.curLogo = new Vector2(PlayerPrefs.GetFloat("" + playerName + ".logo1"), PlayerPrefs.GetFloat("" + playerName + ".logo2"));
            global.Puppets[i].shirt.shirtColRed = (byte)PlayerPrefs.GetInt("" + playerName + ".shirtRed");
            global.Puppets[i].shirt.shirtColBlue = (byte)PlayerPrefs.GetInt("" + playerName + ".shirtBlue");
            global.Puppets[i].shirt.shirtColGreen = (byte)PlayerPrefs.GetInt("" + playerName + ".shirtGreen");

            int pants = PlayerPrefs.GetInt("" + playerName + ".pants");
            global.Puppets[i].pants = new PantsClass(parts.pants[pants]);
            global.Puppets[i].pants.curPants = PlayerPrefs.GetInt("" + playerName + ".pants");
            global.Puppets[i].pants.pantsColRed = (byte)PlayerPrefs.GetInt("" + playerName + ".pantsRed");
            global.Puppets[i].pants.pantsColBlue = (byte)PlayerPrefs.GetInt("" + playerName + ".pantsBlue");
            global.Puppets[i].pants.pantsColGreen = (byte)PlayerPrefs.GetInt("" + playerName + ".pantsGreen");

            // Shoe and lace colors are stored on the puppet entry itself, not on a part object.
            global.Puppets[i].shoeColRed = (byte)PlayerPrefs.GetInt("" + playerName + ".shoeRed");
            global.Puppets[i].shoeColBlue = (byte)PlayerPrefs.GetInt("" + playerName + ".shoeBlue");
            global.Puppets[i].shoeColGreen = (byte)PlayerPrefs.GetInt("" + playerName + ".shoeGreen");

            global.Puppets[i].lacesColRed = (byte)PlayerPrefs.GetInt("" + playerName + ".lacesRed");
            global.Puppets[i].lacesColBlue = (byte)PlayerPrefs.GetInt("" + playerName + ".lacesBlue");
            global.Puppets[i].lacesColGreen = (byte)PlayerPrefs.GetInt("" + playerName + ".lacesGreen");
        }
    }

    //sets up Puppet with current data
    public void LoadPuppet()
    {
        // Public so a caller can change currentGo and call this to switch puppets; it copies the
        // slot's values into the working fields that LateUpdate reads, then rebuilds the body.
        puppet1 = global.Puppets[currentGo];

        eyesOffset = global.Puppets[currentGo].head.curEyes;
        mouthOffset = global.Puppets[currentGo].head.curMouth;
        eyebrowsOffset = global.Puppets[currentGo].head.curEyebrows;
        curHead = global.Puppets[currentGo].head.curHead;
        curSkin = global.Puppets[currentGo].head.curSkin;
        curAcc = global.Puppets[currentGo].headAcc.curAcc;
        accessoryColRed = global.Puppets[currentGo].headAcc.accColRed;
        accessoryColBlue = global.Puppets[currentGo].headAcc.accColBlue;
        accessoryColGreen = global.Puppets[currentGo].headAcc.accColGreen;

        puppet1.shirt = global.Puppets[currentGo].shirt;
        curShirt = global.Puppets[currentGo].shirt.curShirt;
        logoOffset = global.Puppets[currentGo].shirt.curLogo;
        shirtColRed = global.Puppets[currentGo].shirt.shirtColRed;
        shirtColBlue = global.Puppets[currentGo].shirt.shirtColBlue;
        shirtColGreen = global.Puppets[currentGo].shirt.shirtColGreen;

        puppet1.pants = global.Puppets[currentGo].pants;
        curPants = global.Puppets[currentGo].pants.curPants;
        pantsColRed = global.Puppets[currentGo].pants.pantsColRed;
        pantsColBlue = global.Puppets[currentGo].pants.pantsColBlue;
        pantsColGreen = global.Puppets[currentGo].pants.pantsColGreen;

        shoeColRed = global.Puppets[currentGo].shoeColRed;
        shoeColGreen = global.Puppets[currentGo].shoeColGreen;
        shoeColBlue = global.Puppets[currentGo].shoeColBlue;

        lacesColRed = global.Puppets[currentGo].lacesColRed;
        lacesColGreen = global.Puppets[currentGo].lacesColGreen;
        lacesColBlue = global.Puppets[currentGo].lacesColBlue;
        HeadInstantiate();
        ShirtInstantiate();
        PantsInstantiate();
    }

    /// <summary>
    /// Removes any spawned head under the head mount, spawns the one for curHead and reapplies the
    /// face.
    /// </summary>
    private void HeadInstantiate()
    {

        // Instantiate names each copy after its prefab plus "(Clone)", so only heads whose prefab
        // names are these five are found and removed.
        if (pupH.transform.FindChild("Head1(Clone)") != null)
        {
            Destroy(pupH.transform.FindChild("Head1(Clone)").gameObject);
        }

        if (pupH.transform.FindChild("Head2(Clone)") != null)
        {
            Destroy(pupH.transform.FindChild("Head2(Clone)").gameObject);
        }

        if (pupH.transform.FindChild("Head3(Clone)") != null)
        {
            Destroy(pupH.transform.FindChild("Head3(Clone)").gameObject);
        }

        if (pupH.transform.FindChild("rabbitHead(Clone)") != null)
        {
            Destroy(pupH.transform.FindChild("rabbitHead(Clone)").gameObject);
        }

        if (pupH.transform.FindChild("frogHead(Clone)") != null)
        {
            Destroy(pupH.transform.FindChild("frogHead(Clone)").gameObject);
        }



        // Replaces puppet1.head with a fresh Head built from the template for curHead; the face
        // offsets used afterwards come from the working fields copied in LoadPuppet.
        puppet1.head = new Head(parts.heads[curHead]);

        //instantiate current head
        GameObject newHead = (GameObject)Instantiate(puppet1.head.headPrefab,
            pupH.transform.position,
            puppet1.head.headPrefab.transform.rotation);

        //attach to mount
        newHead.transform.parent = pupH.transform;

        // Applied at once so the new head gets the face offsets and skin without waiting for the
        // next LateUpdate.
        FaceTexture();

    }
    
    /// <summary>
    /// Removes the previous shirt pieces from the torso and arm mounts, then spawns the current
    /// shirt prefab and moves each of its five named children onto its mount.
    /// </summary>
    private void ShirtInstantiate()
    {

        // Pieces moved out of a prefab keep their own names without the "(Clone)" suffix, which is
        // why these plain names find the pieces a previous call attached.
        if (pupT.transform.FindChild("torso") != null)
        {
            Destroy(pupT.transform.FindChild("torso").gameObject);
        }

        if (pupUAR.transform.FindChild("upperRight") != null)
        {
            Destroy(pupUAR.transform.FindChild("upperRight").gameObject);
        }

        if (pupUAL.transform.FindChild("upperLeft") != null)
        {
            Destroy(pupUAL.transform.FindChild("upperLeft").gameObject);
        }

        if (pupLAL.transform.FindChild("lowerLeft") != null)
        {
            Destroy(pupLAL.transform.FindChild("lowerLeft").gameObject);
        }

        if (pupLAR.transform.FindChild("lowerRight") != null)
        {
            Destroy(pupLAR.transform.FindChild("lowerRight").gameObject);
        }

        //instantiate current shirt
        GameObject shirt = (GameObject)Instantiate(puppet1.shirt.shirtPrefab,
            pupT.transform.position,
            Quaternion.identity);

        //attach to mount
        shirt.transform.FindChild("torso").transform.parent = pupT.transform;

        // Setting transform.parent keeps world position, so the root is moved to each mount just
        // before that piece is detached; each piece keeps its offset from the prefab root,
        // measured from its own mount.
        shirt.transform.position = pupUAR.transform.position;
        shirt.transform.FindChild("upperRight").transform.parent = pupUAR.transform;

        shirt.transform.position = pupUAL.transform.position;
        shirt.transform.FindChild("upperLeft").transform.parent = pupUAL.transform;
            

        shirt.transform.position = pupLAL.transform.position;
        shirt.transform.FindChild("lowerLeft").transform.parent = pupLAL.transform;

        shirt.transform.position = pupLAR.transform.position;
        shirt.transform.FindChild("lowerRight").transform.parent = pupLAR.transform; 

        // Only the empty root is destroyed; the five pieces were already reparented and stay on
        // their mounts.
        Destroy(shirt);
    }

    /// <summary>
    /// Same split-and-reparent steps as ShirtInstantiate, with hips on the hip mount and the four
    /// leg pieces on the upper and lower leg mounts.
    /// </summary>
    private void PantsInstantiate()
    {

        if (pupHip.transform.FindChild("hips") != null)
        {
            Destroy(pupHip.transform.FindChild("hips").gameObject);
        }

        if (pupULL.transform.FindChild("upperLeft") != null)
        {
            Destroy(pupULL.transform.FindChild("upperLeft").gameObject);
        }

        if (pupULR.transform.FindChild("upperRight") != null)
        {
            Destroy(pupULR.transform.FindChild("upperRight").gameObject);
        }

        if (pupLLL.transform.FindChild("lowerLeft") != null)
        {
            Destroy(pupLLL.transform.FindChild("lowerLeft").gameObject);
        }

        if (pupLLR.transform.FindChild("lowerRight") != null)
        {
            Destroy(pupLLR.transform.FindChild("lowerRight").gameObject);
        }


        //instantiate current pants
        GameObject pants = (GameObject)Instantiate(puppet1.pants.pantsPrefab,
            pupHip.transform.position,
            Quaternion.identity);

        //attach to mount
        pants.transform.FindChild("hips").transform.parent = pupHip.transform;

        // The root is moved to each leg mount before that piece is detached, so each piece ends up
        // placed relative to its own mount.
        pants.transform.position = pupULL.transform.position;
        pants.transform.FindChild("upperLeft").transform.parent = pupULL.transform;

        pants.transform.position = pupULR.transform.position;
        pants.transform.FindChild("upperRight").transform.parent = pupULR.transform;

        pants.transform.position = pupLLL.transform.position;
        pants.transform.FindChild("lowerLeft").transform.parent = pupLLL.transform;

        pants.transform.position = pupLLR.transform.position;
        pants.transform.FindChild("lowerRight").transform.parent = pupLLR.transform;

        // Removes the emptied pants root once the hips and leg pieces have been moved out.
        Destroy(pants);
    }

    //updates the Face Texture
    void FaceTexture()
    {
        // Looks up the active object named "Face" on every call, which LateUpdate makes each
        // frame; if none exists, the chained calls throw.
        thisFace = GameObject.Find("Face").GetComponent("FaceTexture") as FaceTexture;
        thisFace.EyebrowsChange(eyebrowsOffset);
        thisFace.MouthChange(mouthOffset);
        thisFace.EyeChange(eyesOffset);

        // Puts the current skin material on the face's Head child, so curSkin must be a valid
        // index into pupSkin.
        GameObject.Find("Face").transform.FindChild("Head").transform.renderer.material = pupSkin[curSkin];
    }

    //recolors the material for the current head accessory
    private void HeadAccessoryCol()
    {
        //activate the headAccessory on the mount
        GameObject.Find("headMount").transform.FindChild(parts.headAccessories[curAcc].name).gameObject.SetActive(true);
        
        // Color32 channels are bytes from 0 to 255, so the alpha here is 1 out of 255, while
        // ShoeColor uses 255.
        Color32 thisCol = new Color32(accessoryColRed, accessoryColGreen, accessoryColBlue, 1);
        GameObject.Find("headMount").transform.FindChild(parts.headAccessories[curAcc].name)
            .transform.renderer.material.color = thisCol;
    }

    //recolors the material of hips and legs
    void PantsColor()
    {
        // Builds one pants color from the three working bytes and applies it to the hips, the
        // sleeves of the upper legs and the leg junctions for every pants type, then branches on
        // the prefab name for the lower legs and knees.
        Color32 thisColor = new Color32(pantsColRed, pantsColGreen, pantsColBlue, 1);

        // Reading renderer.material hands back this renderer's own material instance; the Pants
        // branch gives that head material to the knees before tinting them.
        Material bodyMat = pupH.transform.renderer.material;

        //general hips color
        pupHip.transform.FindChild("hips").transform.FindChild("Sphere").transform.renderer.material.color = thisColor;

        //color for pants
        if(puppet1.pants.pantsPrefab.transform.name == "Pants")
        {
            //lower Legs          
            pupLLL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.material.color = thisColor;

            pupLLR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.material.color = thisColor;

            //knee
            pupKL.transform.renderer.material = bodyMat;
            // For plain pants the knees take the head's material and are then tinted to the pants
            // color.
            pupKR.transform.renderer.material = bodyMat;
            pupKL.transform.renderer.material.color = thisColor;
            pupKR.transform.renderer.material.color = thisColor;

        }

        //color for clamDiggers
        if (puppet1.pants.pantsPrefab.transform.name == "ClamDiggers")
        {
            //lower Legs       
            pupLLL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.materials[0].color = thisColor;
            // ClamDiggers sleeves need at least three material slots: slots 0 and 1 take the pants
            // color and slot 2 is replaced with skin below.
            pupLLL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.materials[1].color = thisColor;

            pupLLR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.materials[0].color = thisColor;
            pupLLR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.materials[1].color = thisColor;


            //materials hands back a copy, so the skin goes in and the copy goes back
            Material[] legMaterials = pupLLL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.materials;
            // Index 2 is the slot that shows as bare skin below the cloth on this pants type.
            legMaterials[2] = pupSkin[curSkin];
            pupLLL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.materials = legMaterials;

            legMaterials = pupLLR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.materials;
            legMaterials[2] = pupSkin[curSkin];
            pupLLR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.materials = legMaterials;


            //knee
            pupKL.transform.renderer.material.color = thisColor;
            pupKR.transform.renderer.material.color = thisColor;
        }

        //color for shorts
        if (puppet1.pants.pantsPrefab.transform.name == "Shorts")
        {
            //Lower Legs
            pupLLL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];

            // Shorts leave the lower legs bare, so both lower-leg sleeves get the skin material in
            // place of a color.
            pupLLR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];


            //knees           
            pupKL.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
            // Shorts shrink the knees to 0.45 and use skin; any other pants type takes the else
            // branch and resets them to 0.65, undoing an earlier Shorts change.
            pupKR.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);

            pupKL.transform.renderer.material = pupSkin[curSkin];
            pupKR.transform.renderer.material = pupSkin[curSkin];         
        }

        else
        {
            // This else pairs only with the Shorts check, so it also runs after the Pants and
            // ClamDiggers branches.
            pupKL.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
            pupKR.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
        }

        //arms
        pupAR.transform.renderer.material = pupSkin[curSkin];
        // The arm mounts get skin on every call, whatever pants type is worn.
        pupAL.transform.renderer.material = pupSkin[curSkin];

        //sleeve parts of upper legs
        pupULR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[0].color = thisColor;
        // Upper-leg sleeves need at least two material slots, both tinted with the pants color.
        pupULR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[1].color = thisColor;

        pupULL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[0].color = thisColor;
        pupULL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[1].color = thisColor;

        //junction for legs
        pupLJR.transform.renderer.material.color = thisColor;
        // Leg junctions take the pants color for every pants type.
        pupLJL.transform.renderer.material.color = thisColor;

        //hips
        pupHip.transform.FindChild("hips").transform.FindChild("Sphere").transform.renderer.material.color = new Color32(pantsColRed, pantsColGreen, pantsColBlue, 1);

    }

    //recolors the material of shirt and sleeves
    void ShirtColor()
    {

        //the head's material, for the elbows
        Material bodyMat = pupH.transform.renderer.material;

        // Same structure as PantsColor: one shirt color for the torso, then branches on the shirt
        // prefab name for shoulders, elbows and arm sleeves.
        Color32 thisColor = new Color32(shirtColRed, shirtColGreen, shirtColBlue, 1);

        //general torso color
        pupT.transform.FindChild("torso").transform.FindChild("Sphere").transform.renderer.material.color = thisColor;

        //longSleeve color
        if (puppet1.shirt.shirtPrefab.transform.name == "ShirtLongSleeve")
        {
            //shoulder
            pupShR.transform.renderer.material.color = thisColor;
            pupShL.transform.renderer.material.color = thisColor;

            //elbows
            pupER.transform.renderer.material = bodyMat;
            // Long sleeves give the elbows the head's material and then tint it, so they match the
            // shirt color.
            pupEL.transform.renderer.material = bodyMat;
            pupER.transform.renderer.material.color = thisColor;
            pupEL.transform.renderer.material.color = thisColor;


            //sleeve part of upper arms
            pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[0].color = thisColor;
            pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[1].color = thisColor;

            pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[0].color = thisColor;
            pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[1].color = thisColor;

            //lower Arms
            pupLAL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.material.color = thisColor;

            pupLAR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.material.color = thisColor;
        }


        //shortSleeve color
        if (puppet1.shirt.shirtPrefab.transform.name == "ShirtShortSleeve")
        {
            //shoulder
            pupShR.transform.renderer.material.color = thisColor;
            // Short sleeves color the shoulders and the cloth slots of the upper-arm sleeves, and
            // give the elbows and forearms the skin material.
            pupShL.transform.renderer.material.color = thisColor;

 
            //elbows
            pupEL.transform.renderer.material = pupSkin[curSkin];
            pupER.transform.renderer.material = pupSkin[curSkin];


            //sleeve part of upper arms
            pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[0] = pupSkin[curSkin];
            pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[1].color = thisColor;
            pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.materials[2].color = thisColor;
            pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[0] = pupSkin[curSkin];
            pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[1].color = thisColor;
            pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.materials[2].color = thisColor;

            //upper and lower arms
            pupUAR.transform.FindChild("upperRight").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];
            // Both upper-arm sleeves end up with the skin material at the end of this branch.
            pupUAL.transform.FindChild("upperLeft").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];

            pupLAR.transform.FindChild("lowerRight").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];
            pupLAL.transform.FindChild("lowerLeft").transform.FindChild("sleeve").transform.renderer.material = pupSkin[curSkin];
        } 

        //neck rim
        pupN.transform.renderer.material = pupSkin[curSkin];
        //wrist rims
        pupWL.transform.renderer.material = pupSkin[curSkin];
        // Rims at the neck, wrists and head mounts always show skin, whatever shirt is worn.
        pupWR.transform.renderer.material = pupSkin[curSkin];
        //head rims
        pupHL.transform.renderer.material = pupSkin[curSkin];
        // These rims are reset on every frame, so a change to curSkin reaches them without a
        // rebuild.
        pupHR.transform.renderer.material = pupSkin[curSkin];

        //logoPosition
        pupT.transform.FindChild("torso").transform.FindChild("logo").transform.renderer.material.mainTextureOffset = logoOffset;
    }

    //recolors the material of the shoe
    void ShoeColor()
    {

      // Shoes use full alpha 255, unlike the shirt, pants and accessory colors.
      Color32 shoeColor = new Color32(shoeColRed, shoeColGreen, shoeColBlue, 255);
      Color32 lacesColor = new Color32(lacesColRed, lacesColGreen, lacesColBlue, 255);

      // Each foot mount must hold a Shoe child with a theShoe child, and that must hold a laces
      // child, or these lookups throw.
      Transform pupSL = pupFL.transform.FindChild("Shoe").transform.FindChild("theShoe").transform;
      Transform pupSR = pupFR.transform.FindChild("Shoe").transform.FindChild("theShoe").transform;

      // Both shoes share one color and both laces share another, so left and right always match.
      pupSR.transform.renderer.material.color = shoeColor;

      pupSL.transform.renderer.material.color = shoeColor;

      pupSL.transform.FindChild("laces").transform.renderer.material.color = lacesColor;

      pupSR.transform.FindChild("laces").transform.renderer.material.color = lacesColor;
    }
}
