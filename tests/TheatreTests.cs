/*
 * Tests of the puppet theatre, driven through Play with text commands such as drag, click and
 * frames, and with presses on dialog buttons. Results are read back from scene positions, GUI
 * texts, the Theatre script on GUICamera, PlayerPrefs and the animation files. Animation files are
 * written directly into the persistent data folder in the format the load and save dialogs use.
 * Some steps run under a comma culture so that file reading and writing are checked against
 * locale-dependent number formatting.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TheatreTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from a freshly opened
	/// Theatre.
	/// </summary>
	Play play = new Play("Theatre");

	/// <summary>
	/// The script is looked up again on each read, so it follows the scene after a reload.
	/// </summary>
	Theatre Theatre { get { return Play.Script<Theatre>("GUICamera"); } }

	static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	static string Animations { get { return Path.Combine(Application.persistentDataPath, "MyAnimations"); } }

	//an animation file of that many frames, the left hand at that height
	static void WriteAnimation(string name, int frames, float leftHandY)
	{
		// Seven lines per frame: six positions with the left hand first, then the speed 10; F3
		// gives leftHandY 6 as "6.000", with a dot only because callers run this outside
		// WithDecimalComma.
		string frame = "(-2.000, " + leftHandY.ToString("F3") + ", 0.000)\n(1.500, 3.500, 0.000)\n(-0.600, 0.500, 0.000)\n"
			+ "(0.600, 0.500, 0.000)\n(0.000, 4.000, 0.000)\n(0.000, 5.000, 0.000)\n10\n";
		// The layout is the name, then the frame count, then the frames; for example, ("Wave", 2,
		// 2f) gives "Wave", "2" and two seven-line blocks.
		File.WriteAllText(Path.Combine(Animations, name + ".txt"), name + "\n" + frames + "\n" + string.Concat(Enumerable.Repeat(frame, frames)));
	}

	//runs the steps with a decimal comma and a dot between thousands, as on a German system
	static void WithDecimalComma(Action steps)
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		// InvariantCulture is read-only, so a clone is needed before its separators can be
		// changed.
		CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo.CurrentCulture = comma;
		try
		{
			steps();
		}
		finally
		{
			// Restored even when a step throws, so later tests don't inherit the comma culture.
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void OpeningDressesThePuppetTheEditorSavedAndShowsThePuppetChoiceOnlyWithOptions()
	{
		// Set before the level loads so the opening reads them; head index 2 shows as
		// Head3(Clone).
		PlayerPrefs.SetInt("Puppet1.head", 2);
		PlayerPrefs.SetInt("Puppet1.pants", 1);
		PlayerPrefs.SetInt("Puppet1.pantsRed", 255);
		play.Run("level Theatre", "frames 1");

		Assert.NotNull(Play.Part("pupH/Head3(Clone)"));
		Assert.NotNull(Play.Part("pupT/torso"));
		Assert.NotNull(Play.Part("pupLLL/lowerLeft"));
		// A pantsRed value of 255 appears as a red channel of 1 on the hips.
		Assert.Equal(1f, Play.Material("pupHip/hips/Sphere").color.r);
		Assert.Equal(0.45f, Play.Part("pupKL").transform.localScale.x);
		Assert.Null(GameObject.Find("puppetSelect panel"));
		play.Run("click options");
		Assert.NotNull(GameObject.Find("puppetSelect panel"));
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void AFingerOrTheMouseDragsTheStringItLandsOnWithinItsLimits()
	{
		// Only the dragged string moves; the right hand stays at its home position (1.5, 3.5).
		play.Run("drag LeftHand -2 5");
		Assert.True(At("LeftHand") == new Vector3(-2f, 5f, 0f));
		Assert.True(At("RightHand") == new Vector3(1.5f, 3.5f, 0f));

		play.Run("drag MainString 0 0", "drag RightHand 2 8", "frames 1");
		// A drag past the limits is clamped: MainString, dragged to y 0, stops at 1, and
		// RightHand, dragged to y 8, stops at 7.1.
		Assert.Equal(1f, At("MainString").y);
		Assert.Equal(7.1f, At("RightHand").y);

		Application.platform = RuntimePlatform.WindowsEditor;
		play.Run("drag LeftLeg -1 2");
		Assert.True(At("LeftLeg") == new Vector3(-1f, 2f, 0f));

		//no string moves or shows while the dash is open
		play.Run("click dashActivator", "drag RightLeg 1 2");
		// The right leg keeps its home position (0.6, 0.5) and stays hidden.
		Assert.True(At("RightLeg") == new Vector3(0.6f, 0.5f, 0f));
		Assert.False(GameObject.Find("RightLeg").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void FrameButtonsAddStoreRemoveAndStepThroughFramesAtTheirSpeed()
	{
		play.Run("drag LeftHand -2 5", "click addFrame", "drag LeftHand -1 2", "click addFrame", "frames 1");
		// Two added frames plus the starting frame make three, and the last one is shown.
		Assert.Equal("3 / 3", Play.Text("frameText"));

		// Sixty frames give the strings time to ease to frame 2, which stored the hand at (-2, 5).
		play.Run("click frameDown", "frames 60");
		Assert.Equal("2 / 3", Play.Text("frameText"));
		Assert.True(At("LeftHand") == new Vector3(-2f, 5f, 0f));

		//frameDown on the first frame stays there
		play.Run("click frameDown", "click frameDown", "frames 60");
		Assert.Equal("1 / 3", Play.Text("frameText"));
		Assert.True(At("LeftHand") == new Vector3(-1.5f, 3.5f, 0f));
		// A new frame starts at speed 10.
		Assert.Equal("10", Play.Text("speedText"));

		play.Run("click speedUp", "click speedUp", "click storeFrame");
		// Two speedUp presses take 10 to 12, which storeFrame writes into the first frame's slot.
		Assert.Equal(12, Theatre.allString.frameSpeed[0]);

		//speedDown at 1 stays at 1
		play.Run("click frameUp", "frames 60", "click speedDown", "click speedDown");
		Assert.Equal("1", Play.Text("speedText"));

		// Removing frame 2 shifts the old third frame, with the hand at (-1, 2), into index 1.
		play.Run("click removeFrame", "frames 1");
		Assert.Equal(2, Theatre.allString.framePos.Count);
		Assert.True(Theatre.lhString.framePos[1] == new Vector3(-1f, 2f, 0f));
		// Sixty-one presses from 1 would reach 62, so reading 60 shows the upper cap.
		for(int i = 0; i < 61; i++)
		{
			play.Run("click speedUp");
		}
		Assert.Equal("60", Play.Text("speedText"));
	}

	[Fact]
	public void PlayModePlaysTheFramesInALoopAndStopsOnASecondPress()
	{
		play.Run("drag LeftHand -2 5", "click addFrame");
		// The play button exists only in play mode, where the string handles are hidden.
		Assert.Null(GameObject.Find("playButton"));
		play.Run("click playMode");
		Assert.NotNull(GameObject.Find("playButton"));
		Assert.False(GameObject.Find("LeftHand").GetComponent<Renderer>().enabled);

		play.Run("click playButton", "frames 20");
		Assert.True(Theatre.playing);
		Assert.Equal(1, Theatre.framePlayNum);
		// The 200-frame cap makes a stalled playback fail the assertion instead of hanging, while
		// waiting for the loop to wrap back to frame 0.
		for(int i = 0; i < 200 && Theatre.framePlayNum == 1; i++)
		{
			play.Run("frames 1");
		}
		Assert.Equal(0, Theatre.framePlayNum);
		Assert.True(At("LeftHand") == new Vector3(-2f, 5f, 0f));

		// A second press stops playback, and the hand then stays where it stopped.
		play.Run("click playButton");
		Vector3 stopped = At("LeftHand");
		play.Run("frames 20");
		Assert.False(Theatre.playing);
		Assert.True(At("LeftHand") == stopped);
	}

	[Fact]
	public void DashActivatorOpensAndClosesTheDashAndOptionsOpensThePuppetChoice()
	{
		play.Run("click dashActivator", "frames 40");
		Assert.True(Play.Script<TheatreGui>("guiDash").dashIsOpen);
		// Open and closed positions are compared to two decimal places after 40 frames of
		// movement.
		Assert.Equal(0.88f, At("guiDash").x, 2);
		play.Run("click dashActivator", "frames 40");
		Assert.False(Play.Script<TheatreGui>("guiDash").dashIsOpen);
		Assert.Equal(1.2f, At("guiDash").x, 2);

		// Options swaps the frame panel for the puppet choice, and a second press swaps them back.
		play.Run("click options", "frames 40");
		Assert.True(Theatre.options);
		Assert.Equal(0.14f, At("guiDashOptions").x, 2);
		Assert.NotNull(GameObject.Find("puppetSelect panel"));
		Assert.Null(GameObject.Find("frame panel"));
		play.Run("click options");
		Assert.False(Theatre.options);
		Assert.NotNull(GameObject.Find("frame panel"));
		Assert.Null(GameObject.Find("puppetSelect panel"));
	}

	[Fact]
	public void SaveWritesTheFramesUnderTheTypedNameAndAsksBeforeReplacing()
	{
		// A one-frame Dance already exists, so saving under that name brings up the replace
		// prompt.
		WriteAnimation("Dance", 1, 6f);
		string file = Path.Combine(Animations, "Dance.txt");
		play.Run("drag LeftHand -2 5", "click addFrame", "click save");
		Assert.Contains("textfield 384 216 512 72 \"Animation2\"", play.Run("show"));
		play.Run("type Dance");
		play.Press("saveButton");
		Assert.Contains("\"Dance exists already. Would you like to replace it?\"", play.Run("show"));
		// Declining leaves the file untouched, so its second line, the frame count, is still 1.
		play.Press("NO");
		Assert.Equal("1", File.ReadLines(file).ElementAt(1));
		play.Press("saveButton");
		// The file is replaced under a comma culture, yet it must still hold dotted numbers and
		// the count 2.
		WithDecimalComma(() => play.Press("YES"));
		Assert.Equal(new string[] { "Dance", "2" }, File.ReadLines(file).Take(2));
		Assert.Contains("(-2.000, 5.000, 0.000)", File.ReadAllText(file));

		// A third frame replaces Dance again; the folder must still hold a single file, not a
		// copy.
		play.Run("click options", "click addFrame", "click save");
		Assert.Contains("\"Animation2\"", play.Run("show"));
		play.Run("type Dance");
		play.Press("saveButton");
		Assert.Contains("\"Dance exists already. Would you like to replace it?\"", play.Run("show"));
		play.Press("YES");
		Assert.Equal("3", File.ReadLines(file).ElementAt(1));
		Assert.Single(Directory.GetFiles(Animations));
	}

	[Fact]
	public void LoadListsTheSavedAnimationsAndReadsOneBackIntoTheFrames()
	{
		play.Run("click load");
		// An empty folder shows a notice, and okay leaves loading mode.
		Assert.Contains("\"NO ANIMATIONS SAVED\"", play.Run("show"));
		play.Press("okayButton");
		Assert.False(Theatre.loading);

		WriteAnimation("Jump", 3, 6f);
		WriteAnimation("Wave", 2, 2f);
		play.Run("click load");
		string first = Host.controls.Find(c => c.style == "blackText").text;
		// "-" on the first entry stays there, while "+" moves to the other one; the names are
		// compared sorted because list order isn't fixed.
		play.Press("-");
		Assert.Equal(first, Host.controls.Find(c => c.style == "blackText").text);
		play.Press("+");
		string second = Host.controls.Find(c => c.style == "blackText").text;
		Assert.Equal(new string[] { "Jump", "Wave" }, new string[] { first, second }.OrderBy(n => n));

		// The dotted file is read back under a comma culture.
		WithDecimalComma(() => play.Press("loadButton"));
		play.Run("frames 60");
		Assert.False(Theatre.loading);
		// Jump holds 3 frames with the hand at 6, and Wave holds 2 frames with the hand at 2.
		Assert.Equal(second == "Jump" ? 3 : 2, Theatre.allString.framePos.Count);
		Assert.True(At("LeftHand") == new Vector3(-2f, second == "Jump" ? 6f : 2f, 0f));
	}

	[Fact]
	public void PuppetChoiceEasesTheStringsHomeThenLoadsThatPuppet()
	{
		PlayerPrefs.SetInt("Puppet2.head", 4);
		PlayerPrefs.SetInt("Puppet3.head", 1);
		play.Run("drag LeftHand -2 5", "click options", "click puppet2", "frames 5");
		// After 5 frames the hand is still easing home and the old puppet's head remains.
		Assert.True(At("LeftHand").y < 5f);
		Assert.NotNull(Play.Part("pupH/Head1(Clone)"));

		play.Run("frames 80");
		Assert.True(At("LeftHand") == new Vector3(-1.5f, 3.5f, 0f));
		// Once the hand is home, the second puppet (index 1) is loaded with head 4.
		Assert.Equal(1, Play.Script<TheatrePuppetAssign>("GUICamera").currentGo);
		Assert.NotNull(Play.Part("pupH/frogHead(Clone)"));

		//clam diggers show the skin below the knee
		Play.Script<PuppetParts>("GUICamera").pants[1].name = "ClamDiggers";
		PlayerPrefs.SetInt("Puppet3.pants", 1);
		PlayerPrefs.SetInt("Puppet3.skin", 5);
		play.Run("click puppet3", "frames 20");
		Assert.NotNull(Play.Part("pupH/Head2(Clone)"));
		Assert.Equal("skin 5", Play.Material("pupLLL/lowerLeft/sleeve", 2).name);
		Assert.Equal("skin 5", Play.Material("pupLLR/lowerRight/sleeve", 2).name);
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void MainMenuShowsAnInterstitialAndResetReloadsTheTheatre()
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		// The ad messages go to the console, so output is captured and restored in finally.
		Console.SetOut(printed);
		try
		{
			// Reset reloads the Theatre with the hand back home, and the banner is created,
			// requested and hidden in that order.
			play.Run("drag LeftHand -2 5", "click reset", "frames 1");
			Assert.Equal("Theatre", Application.loadedLevelName);
			Assert.True(At("LeftHand") == new Vector3(-1.5f, 3.5f, 0f));
			Assert.Contains("AdMob stand-in: banner created\nAdMob stand-in: ad requested\nAdMob stand-in: banner hidden", printed.ToString());

			// Going to the main menu removes GUICamera, while the Ads object remains and shows an
			// interstitial.
			play.Run("click mainMenu", "frames 1");
			Assert.Equal("MainMenu", Application.loadedLevelName);
			Assert.Null(GameObject.Find("GUICamera"));
			Assert.NotNull(GameObject.Find("Ads"));
			Assert.Contains("AdMob stand-in: interstitial shown", printed.ToString());
		}
		finally
		{
			Console.SetOut(console);
		}
	}
}
