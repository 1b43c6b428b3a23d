/*
 * Plays the MathQuizGame level by reading the question box and answer buttons drawn each frame,
 * answering through the Play harness. It checks the question kind for each level, the header
 * counts, the WheelOfDeath cooldown and the game-over screen. RightAnswer works the answer out
 * from the question text, so any random question can be answered.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class QuizTests
{
	Play play = new Play("MathQuizGame");

	QuizGui Quiz { get { return Play.Script<QuizGui>("MathQuiz"); } }

	WheelOfDeath Wheel { get { return Play.Script<WheelOfDeath>("MathQuiz"); } }

	/// <summary>
	/// The question is the box drawn right of x 1000, split into words. A division question has
	/// "divide" as its second word and its divisor as the fourth.
	/// </summary>
	static string[] Question { get { return Host.controls.Find(c => c.kind == "box" && c.rect.x > 1000).text.Split(' '); } }

	static string Header { get { return Host.controls.Find(c => c.text.StartsWith("LEVEL")).text; } }

	//the button that answers the question shown
	static string RightAnswer()
	{
		string[] q = Question;
		int a = int.Parse(q[0]);
		// For a question such as 12 divide … 3, a is 12 and b is 3, giving 4 and the button ending
		// ". 4".
		int b = int.Parse(q[q[1] == "divide" ? 3 : 2]);
		if(q[1] == ">" || q[1] == "<")
		{
			// For 7 > 3 the comparison holds, so the answer is "A. TRUE".
			return (q[1] == ">") == (a > b) ? "A. TRUE" : "B. FALSE";
		}
		int answer = q[1] == "+" ? a + b : q[1] == "-" ? a - b : q[1] == "x" ? a * b : a / b;
		return Host.controls.Find(c => c.kind == "button" && c.text.EndsWith(". " + answer)).text;
	}

	//the next question comes a frame after the answer
	void Answer(string button)
	{
		play.Press(button);
		play.Run("frames 1");
	}

	[Fact]
	public void EachLevelAsksItsKindOfQuestionWithOneRightAnswerAmongItsButtons()
	{
		string[] kinds = { "+", "-", "x", "divide", "><" };
		for(int level = 1; level <= 5; level++)
		{
			Quiz.playerLevel = level;
			Answer(RightAnswer());
			string[] q = Question;
			Assert.Contains(q[1], kinds[level - 1]);
			Assert.NotNull(RightAnswer());
			Assert.Equal(level == 5 ? 2 : 4, Host.controls.Count(c => c.kind == "button"));
			if(level == 1)
			{
				Assert.True(int.Parse(q[0]) < 10 && int.Parse(q[2]) < 10);
			}
			if(level == 2)
			{
				Assert.True(int.Parse(q[0]) >= int.Parse(q[2]));
			}
			if(level == 4)
			{
				Assert.True(int.Parse(q[0]) % int.Parse(q[3]) == 0 && int.Parse(q[0]) / int.Parse(q[3]) <= int.Parse(q[3]));
			}
		}

		//from level 6 on a mix, with numbers that grow with the level
		Quiz.playerLevel = 15;
		int largest = 0;
		string seen = "";
		for(int i = 0; i < 80; i++)
		{
			Answer(RightAnswer());
			seen += Question[1];
			largest = System.Math.Max(largest, int.Parse(Question[0]));
		}
		Assert.True(seen.Contains("+") && seen.Contains("-") && seen.Contains("x") && seen.Contains("divide"));
		Assert.True(largest >= 10);
	}

	[Fact]
	public void RightAnswersCountAndAddTimeWrongOnesCountAsWrongAndTenRightRaiseTheLevel()
	{
		float cooldown = Wheel.cooldown;
		Answer(RightAnswer());
		// A right answer adds 2 seconds, while the three frames the test expects to pass each take
		// Time.deltaTime off the cooldown.
		Assert.Equal(cooldown + 2f - 3 * Time.deltaTime, Wheel.cooldown, 3);
		Assert.Contains("QUESTIONS TILL NEXT LEVEL: 9", Header);

		string right = RightAnswer();
		int answer = int.Parse(right.Substring(3));
		// Answer buttons start with a three-character label such as "A. ", so Substring(3) leaves
		// just the number.
		Answer(Host.controls.First(c => c.kind == "button" && c.text.Substring(3) != answer.ToString()).text);
		Assert.Contains("ANSWERED WRONG: 1", Header);
		Assert.Contains("QUESTIONS TILL NEXT LEVEL: 9", Header);

		for(int i = 0; i < 9; i++)
		{
			Answer(RightAnswer());
		}
		Assert.StartsWith("LEVEL: 2\t", Header);
		Assert.Contains("QUESTIONS TILL NEXT LEVEL: 10", Header);
		Assert.Equal("-", Question[1]);
	}

	[Fact]
	public void TheWheelCountsDownToGameOverWithRetryAndQuit()
	{
		play.Run("frames 100");
		// The constructor's frame counts too, so 100 frames here take 101 steps off the starting
		// 30.
		Assert.Equal(30f - 101 * Time.deltaTime, Wheel.cooldown, 3);
		play.Run("frames 1400");
		Assert.True(Quiz.GameOver);
		float stopped = Wheel.cooldown;
		Assert.Contains("box 320 180 640 360 \"GAME OVER\"", play.Run("frames 10", "show"));
		// WheelOfDeath skips its countdown once GameOver is set, so the cooldown stays frozen
		// through the ten extra frames.
		Assert.Equal(stopped, Wheel.cooldown);
		Assert.DoesNotContain(Host.controls, c => c.rect.x > 1000);

		play.Press("RETRY");
		Assert.False(Quiz.GameOver);
		// RETRY must restore the cooldown to about 30, checked to one decimal place.
		Assert.Equal(30f, Wheel.cooldown, 1);
		Assert.NotNull(RightAnswer());

		play.Run("frames 1600");
		play.Press("QUIT");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Empty(Host.errors);
	}
}
