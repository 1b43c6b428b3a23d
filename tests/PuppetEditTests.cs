/*
 * Drives the PuppetEdit level through the Play harness and checks the puppet parts, materials,
 * texture offsets and PlayerPrefs that result. Tests press GUI buttons by their text, click named
 * objects, or click fixed GUI points that land on pickers and sliders. xUnit makes a new instance
 * for each test, so the play field resets the host, prefs and input and loads the level again
 * before each one. Edit looks up the PuppetEdit script on GUICamera on every read, so it still
 * finds the live script after a level reload.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PuppetEditTests
{
	Play play = new Play("PuppetEdit");

	PuppetEdit Edit { get { return Play.Script<PuppetEdit>("GUICamera"); } }

	[Fact]
	public void OpeningDressesTheChosenPuppetFromItsPrefsAndColoursIt()
	{
		// These prefs are set after the constructor has already loaded the level, so the level is
		// loaded again and run for a frame before anything reads them. The asserts expect shirtRed
		// 255 to give a red channel of 1 and skin 5 to give materials named "skin 5".
		PlayerPrefs.SetInt("Puppet1.head", 3);
		PlayerPrefs.SetInt("Puppet1.shirt", 1);
		PlayerPrefs.SetInt("Puppet1.shirtRed", 255);
		PlayerPrefs.SetInt("Puppet1.skin", 5);
		play.Run("level PuppetEdit", "frames 1");

		Assert.NotNull(Play.Part("pupH/rabbitHead(Clone)/Face"));
		foreach(string part in new string[] { "pupT/torso", "pupUAR/upperRight", "pupUAL/upperLeft", "pupLAR/lowerRight", "pupLAL/lowerLeft",
			"pupHip/hips", "pupULR/upperRight", "pupULL/upperLeft", "pupLLR/lowerRight", "pupLLL/lowerLeft" })
		{
			Assert.NotNull(Play.Part(part));
		}
		// Play.Material reads sharedMaterials directly, so the check does not give the renderer
		// its own material copy the way the stub's material getter would.
		Assert.Equal(1f, Play.Material("pupT/torso/Sphere").color.r);
		Assert.Equal("skin 5", Play.Material("pupUAR/upperRight/sleeve").name);
		Assert.Equal("skin 5", Play.Material("pupN").name);
		Assert.Equal("skin 5", Play.Material("Face/Head").name);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void PageButtonsSwitchThePanelsAndMoveTheCamera()
	{
		// Each entry pairs a page button with the one panel that should be active afterwards and
		// the camera position the page should settle at.
		var pages = new (string button, string panel, Vector3 camera)[] {
			("HEAD", "headSelect", new Vector3(1.69f, 5.6f, -1.96f)),
			("UPPER BODY", "shirtSelect", new Vector3(0.6f, 3.06f, -2.29f)),
			("LOWER BODY", "pantsSelect", new Vector3(0.71f, 0.356f, -3.71f)) };
		foreach(var page in pages)
		{
			play.Press(page.button);
			// 60 frames give the camera time to arrive. The comparison uses Vector3 ==, which
			// accepts a difference under 1e-5.
			play.Run("frames 60");
			// curGui is expected to be the button text in lower case, so "UPPER BODY" gives "upper
			// body".
			Assert.Equal(page.button.ToLower(), Edit.curGui);
			// GameObject.Find only returns active objects, so this list holds exactly the panels
			// that are showing, and it must contain only the page's own panel.
			Assert.Equal(new string[] { page.panel + " panel" }, new string[] { "puppetSelect", "headSelect", "shirtSelect", "pantsSelect" }
				.Select(panel => GameObject.Find(panel + " panel")).Where(go => go != null).Select(go => go.name));
			Assert.True(GameObject.Find("Main Camera").transform.position == page.camera);
			play.Press("BACK");
		}
		// After the last BACK, 80 frames let the camera return to the main view.
		play.Run("frames 80");
		Assert.Equal("main", Edit.curGui);
		Assert.NotNull(GameObject.Find("puppetSelect panel"));
		Assert.Null(GameObject.Find("pantsSelect panel"));
		Assert.True(GameObject.Find("Main Camera").transform.position == new Vector3(1.19f, 2.54f, -9.8f));
	}

	[Fact]
	public void PuppetButtonsLoadThatPuppetAndLightTheirButton()
	{
		PlayerPrefs.SetInt("Puppet2.head", 4);
		PlayerPrefs.SetInt("Puppet3.head", 2);
		play.Run("click puppet2");
		// currentGo counts from zero, so the second puppet is 1.
		Assert.Equal(1, Edit.currentGo);
		Assert.NotNull(Play.Part("pupH/frogHead(Clone)"));
		Assert.Equal("buttonHighlight", Play.Part("puppet2").GetComponent<GUITexture>().texture.name);
		Assert.Equal("buttonUp", Play.Part("puppet1").GetComponent<GUITexture>().texture.name);

		play.Run("click puppet3");
		Assert.NotNull(Play.Part("pupH/Head3(Clone)"));
		// FindChild returning null shows that the previous head clone was removed, not just
		// hidden.
		Assert.Null(Play.Part("pupH").transform.FindChild("frogHead(Clone)"));
	}

	[Fact]
	public void HeadShapeButtonsStepThroughTheHeads()
	{
		play.Press("HEAD");
		// Stepping down from the start gives "1 / 5" and Head1, so the counter and the clone
		// number match.
		play.Run("click headSelect", "click headShapeDown");
		Assert.Equal("headBut", Edit.curGui);
		Assert.Equal("1 / 5", Play.Text("headNum"));
		Assert.NotNull(Play.Part("pupH/Head1(Clone)"));

		play.Run("click headShapeUp", "click headShapeUp");
		Assert.Equal("3 / 5", Play.Text("headNum"));
		Assert.NotNull(Play.Part("pupH/Head3(Clone)"));
		// Exactly one child under pupH shows that each step replaces the old head.
		Assert.Single(Play.Part("pupH").transform.Cast<Transform>());

		play.Run("click headShapeDown");
		Assert.Equal("2 / 5", Play.Text("headNum"));
		Assert.NotNull(Play.Part("pupH/Head2(Clone)"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void AccessoryButtonsSwitchTheAccessoryAndSlidersColourIt()
	{
		play.Press("HEAD");
		play.Run("click headSelect", "click headAccUp");
		Assert.Equal("2 / 4", Play.Text("accNum"));
		Assert.NotNull(GameObject.Find("hat"));

		play.Run("click headAccUp");
		Assert.Equal("3 / 4", Play.Text("accNum"));
		Assert.NotNull(GameObject.Find("bow"));
		Assert.Null(GameObject.Find("hat"));

		play.Run("gui 1241 300", "frames 1");
		// The precision of 2 compares to two decimal places, so a slider value that is not exactly
		// 1 still passes.
		Assert.Equal(1f, Play.Material("bow").color.r, 2);
		play.Run("click headAccDown");
		Assert.NotNull(GameObject.Find("hat"));
		Assert.Null(GameObject.Find("bow"));
	}

	[Fact]
	public void FacePickersSetTheTextureOffsetOnTheFace()
	{
		play.Press("HEAD");
		play.Run("click eyes", "gui 1000 400", "frames 1");
		// The eye offset is on material 4 of Face and the mouth offset on material 2.
		Assert.True(Play.Material("Face", 4).mainTextureOffset == new Vector2(0.1f, 0.2f));

		//the page arrow goes no further than the fifth page
		for(int i = 0; i < 6; i++)
		{
			// Six clicks on the page arrow leave the picker on page 5, because it does not go past
			// the last page.
			play.Run("gui 1200 50");
		}
		Assert.Contains("\"5/5\"", play.Run("show"));
		play.Run("gui 900 200", "frames 1");
		Assert.True(Play.Material("Face", 4).mainTextureOffset == new Vector2(0.3f, 0.4f));

		play.Run("gui 20 20");
		play.Press("HEAD");
		play.Run("click mouth", "gui 1200 600", "frames 1");
		Assert.True(Play.Material("Face", 2).mainTextureOffset == new Vector2(0.2f, 0.3f));

		play.Run("gui 20 20");
		play.Press("HEAD");
		play.Run("click eyebrows", "gui 1000 400", "frames 1");
		Assert.True(Play.Material("eyeBrows").mainTextureOffset == new Vector2(0.1f, 0.1f));
	}

	[Fact]
	public void SkinPickerPutsTheSkinOnFaceNeckWristsRimsAndArms()
	{
		play.Press("HEAD");
		// One arrow click and a pick should put skin 14 on all eight parts in the list.
		play.Run("click skin", "gui 1200 50", "gui 1000 400", "frames 1");
		foreach(string part in new string[] { "Face/Head", "pupN", "pupWL", "pupWR", "pupHL", "pupHR", "pupAL", "pupAR" })
		{
			Assert.Equal("skin 14", Play.Material(part).name);
		}
		// Two more arrow clicks reach the third and last skin page, where the pick gives skin 19.
		play.Run("gui 1200 50", "gui 1200 50", "gui 900 200", "frames 1");
		Assert.Contains("\"3/3\"", play.Run("show"));
		Assert.Equal("skin 19", Play.Material("pupN").name);
	}

	[Fact]
	public void ShirtButtonsSwapTheShirtSlidersColourItAndTheLogoPickerSetsTheLogo()
	{
		play.Press("UPPER BODY");
		play.Run("click shortSleeve", "gui 1241 300", "frames 1");
		Assert.Equal(1, Edit.curShirt);
		Assert.Equal(1f, Play.Material("pupT/torso/Sphere").color.r, 2);
		// With short sleeves, the forearm parts pupER and the lower sleeve take the bare skin
		// material "skin 0".
		Assert.Equal("skin 0", Play.Material("pupER").name);
		Assert.Equal("skin 0", Play.Material("pupLAR/lowerRight/sleeve").name);

		play.Run("click longSleeve", "gui 1241 400", "frames 1");
		Assert.Equal(0, Edit.curShirt);
		// After switching back to long sleeves, the same forearm parts carry the shirt colour
		// again, here set through the slider at y 400.
		Assert.Equal(1f, Play.Material("pupER").color.g, 2);
		Assert.Equal(1f, Play.Material("pupLAR/lowerRight/sleeve").color.r, 2);

		play.Run("click logoButton", "gui 1200 600", "frames 1");
		Assert.True(Play.Material("pupT/torso/logo").mainTextureOffset == new Vector2(0.2f, 0.3f));
	}

	[Fact]
	public void PantsButtonsSwapThePantsSlidersColourThemAndShoesOpensShoeSliders()
	{
		play.Press("LOWER BODY");
		play.Run("click shorts", "gui 1241 300", "frames 1");
		Assert.Equal("skin 0", Play.Material("pupLLL/lowerLeft/sleeve").name);
		// The knee scale is compared exactly: 0.45 for shorts and 0.65 for pants.
		Assert.Equal(0.45f, Play.Part("pupKL").transform.localScale.x);
		Assert.Equal(1f, Play.Material("pupHip/hips/Sphere").color.r, 2);

		play.Run("click pants", "frames 1");
		Assert.Equal(0.65f, Play.Part("pupKL").transform.localScale.x);
		Assert.Equal(1f, Play.Material("pupKL").color.r, 2);
		Assert.Equal(1f, Play.Material("pupLLL/lowerLeft/sleeve").color.r, 2);

		// The two clicks at y 100 and y 620 hit separate sliders, one colouring the shoe red and
		// the other colouring the laces blue.
		play.Run("click shoes", "gui 1241 100", "gui 1241 620", "frames 1");
		Assert.Equal(1f, Play.Material("pupFL/Shoe/theShoe").color.r, 2);
		Assert.Equal(1f, Play.Material("pupFR/Shoe/theShoe/laces").color.b, 2);
	}

	[Fact]
	public void SaveKeepsTheEditedPuppetForTheEditorAndTheTheatre()
	{
		play.Press("HEAD");
		play.Run("click headSelect", "click headShapeUp", "gui 20 20");
		play.Press("UPPER BODY");
		play.Run("click shortSleeve", "gui 1241 300", "gui 20 20");
		play.Press("SAVE");
		// One headShapeUp shows Head2, yet the saved pref is 1, so the stored head index is one
		// less than the clone's number. The slider click saves red as 254, not 255.
		Assert.Equal(1, PlayerPrefs.GetInt("Puppet1.head"));
		Assert.Equal(254, PlayerPrefs.GetInt("Puppet1.shirtRed"));

		play.Run("click puppet2");
		// Puppet 2 has no prefs, so it shows Head1. Going back to puppet 1 must bring back the
		// saved Head2 and red shirt.
		Assert.NotNull(Play.Part("pupH/Head1(Clone)"));
		play.Run("click puppet1", "frames 1");
		Assert.NotNull(Play.Part("pupH/Head2(Clone)"));
		Assert.Equal(1f, Play.Material("pupT/torso/Sphere").color.r, 2);

		// The Theatre level must build the same saved puppet from the prefs.
		play.Run("level Theatre", "frames 1");
		Assert.NotNull(Play.Part("pupH/Head2(Clone)"));
		Assert.Equal(1f, Play.Material("pupT/torso/Sphere").color.r, 2);
		Assert.Equal("skin 0", Play.Material("pupER").name);
		Assert.Empty(Host.errors);
	}
}
