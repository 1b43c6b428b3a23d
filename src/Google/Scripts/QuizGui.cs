/*
 * Runs a multiple-choice arithmetic quiz drawn with Unity's immediate-mode GUI. While
 * questionAsked is false, Update draws operands with GetOurVars, then GetQuestionType picks the
 * operation by playerLevel and calls a generator that fills the four answer slots and sets
 * questionAsked. OnGUI draws the question and scores a button press by setting questionAnswered,
 * after which Update clears both flags so a new question is built. Ten correct answers raise
 * playerLevel, which widens operand and distractor ranges and changes the question mix.
 */
using UnityEngine;

public class QuizGui : MonoBehaviour {

	/// <summary>
	/// Starts at 1 and only rises, by one per ten correct answers; it picks the operation in
	/// GetQuestionType and the operand range in GetOurVars.
	/// </summary>
	public int playerLevel = 1;
	
	/// <summary>
	/// Counts correct answers at the current level; Update resets it to 0 on reaching 10, so the
	/// status bar shows 10 - numQuestions remaining.
	/// </summary>
	public int numQuestions;
	public int numWrong;
	
	/// <summary>
	/// A generator sets questionAsked once the slots are filled and any button press sets
	/// questionAnswered; Update clears both together to request the next question.
	/// </summary>
	public bool questionAsked;
	public bool questionAnswered;
	
	private int questionTypeVar;
	private int questionVar1;
	private int questionVar2;
	private int questionVar3;
	/// <summary>
	/// Values shown on buttons A to D: one slot holds the correct result, the others random
	/// distractors.
	/// </summary>
	private int answerVar1;
	private int answerVar2;
	private int answerVar3;
	private int answerVar4;
	/// <summary>
	/// Exclusive upper bound for operands, set by GetOurVars from playerLevel.
	/// </summary>
	private int maxVarRange;
	
	private bool gtltVar = false;
	private bool gtltAnswer = false;
	
	
	public string questionType = "addition";
	
	private float coolDown;
	
	/// <summary>
	/// Ordered operands kept for subtraction and division, so OnGUI shows and checks the same
	/// numbers the generator chose.
	/// </summary>
	private int large;
	private int small;

	/// <summary>
	/// Answer buttons sit at 80% of the width, the first at 20% of the height, each 19% wide and
	/// 10% tall, so four stacked buttons span 20% to 60% of the height.
	/// </summary>
	private float butStartX;
	private float butStartY;
	private float butWidth;
	private float butHeight;
	
	/// <summary>
	/// When true, Update stops making questions and OnGUI shows the game-over panel instead of a
	/// question.
	/// </summary>
	public bool GameOver = false;
	
	/// <summary>
	/// Fetched from the same GameObject in Start; each correct answer writes its cooldown.
	/// </summary>
	private WheelOfDeath wheel;
	
	// Use this for initialization
	void Start () {
		wheel = gameObject.GetComponent("WheelOfDeath") as WheelOfDeath;
		//the screen is asked here, as the engine refuses it while the component is made
		butStartX = Screen.width * 0.80f;
		butStartY = Screen.height * 0.20f;
		butWidth = Screen.width * 0.19f;
		butHeight = Screen.height * 0.1f;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(GameOver == true)
		{
		}
		else if(GameOver == false)
		{
			// Operands are drawn before the type is chosen because the generators read
			// questionVar1, questionVar2 and maxVarRange.
			if(questionAsked == false)
			{
				GetOurVars();
				GetQuestionType();
			}
		
			// Clearing both flags lets the next Update build a new question; OnGUI draws no
			// question in between.
			if(questionAsked == true &&
			   questionAnswered == true)
			{
				questionAsked = false;
				questionAnswered = false;
			}
		
			// The tenth correct answer raises the level at once, and the new level applies from
			// the next question.
			if(numQuestions == 10)
			{
				playerLevel++;
				numQuestions = 0;
			}
			
		}
	}
	
	//picks out which question to ask by questiontype
	void GetQuestionType()
	{
		// Levels 1 to 4 each fix one operation, level 5 splits evenly between the two comparisons,
		// and level 6 and above draws from all six.
		if(playerLevel == 1)
		{
			questionType = "addition";
		}
		
		if(playerLevel == 2)
		{
			questionType = "subtraction";
		}
		if(playerLevel == 3)
		{
			questionType = "multiplication";
		}
		if(playerLevel == 4)
		{
			questionType = "division";
		}
		if(playerLevel == 5)
		{
			// Random.Range with ints excludes the maximum, so tempPrcnt is 0 to 99 and values
			// below 50 give an even split.
			int tempPrcnt = Random.Range(0,100);
			if(tempPrcnt < 50)
			{
				questionType = "greater than";
			}
			else
			{
				questionType = "less than";
			}
		}
		if(playerLevel >= 6)
		{
			// Values 0 to 149 fall into six bands of 25, each operation equally likely; e.g. 112
			// lies in 100 to 124 and gives greater than. The last band's <= 150 covers 125 to 149,
			// since 150 is never drawn.
			questionTypeVar = Random.Range(0,150);
			
			if(questionTypeVar < 25)
			{
				questionType = "addition";
			}
			if(questionTypeVar >= 25 && questionTypeVar < 50)
			{
				questionType = "subtraction";
			}
			
			if(questionTypeVar >= 50 && questionTypeVar < 75)
			{
				questionType = "multiplication";
			}
			
			if(questionTypeVar >= 75 && questionTypeVar < 100)
			{
				questionType = "division";
			}
			if(questionTypeVar >= 100 && questionTypeVar < 125)
			{
				questionType = "greater than";
			}
			if(questionTypeVar >= 125 && questionTypeVar <= 150)
			{
				questionType = "less than";
			}
			
		}
		
		// Each generator fills the answer slots and sets questionAsked, which stops generation
		// until Update clears the flags.
		if(questionType == "addition")
		{
			GetAddVars();
		}
		
		if(questionType == "subtraction")
		{
			GetSubtractVars();
		}
		
		if(questionType == "multiplication")
		{
			GetMultiplicationVars();
		}
		
		if(questionType == "division")
		{
			GetDivisionVars();
		}
		
		if(questionType == "greater than" || questionType == "less than")
		{
			GetGreaterVars();
		}
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, but setting questionAnswered stops the question from
	/// being drawn again, so a single press is scored once.
	/// </summary>
	void OnGUI()
	{
		//send text for our question generation
		if(GameOver == false && 
			questionAsked == true &&
			questionAnswered == false)
		{
			AskQuestion();
		}
		// The status bar is drawn in every state, including game over.
		GUI.Box (new Rect(Screen.width * 0.1f,0,
			              Screen.width * 0.8f, 
			              Screen.height * 0.1f),
			              "LEVEL: " + playerLevel + "\t\t\t" +
						  "QUESTIONS TILL NEXT LEVEL: " + (10 - numQuestions) + "\t\t\t" +
						  "ANSWERED WRONG: " + numWrong);
		
		if(GameOver == true)
		{
			GUI.Box (new Rect(Screen.width * 0.25f,Screen.height * 0.25f,
			                  Screen.width * 0.5f, Screen.height * 0.5f),
			         "GAME OVER");
			
			if(GUI.Button (new Rect(Screen.width * 0.25f,
			                        Screen.height * 0.35f,
			                        Screen.width * 0.5f,
			                        Screen.height * 0.1f),"RETRY"))
			{
				Application.LoadLevel("MathQuizGame");
			}
		
			if(GUI.Button (new Rect(Screen.width * 0.25f,
			                        Screen.height * 0.45f,
			                        Screen.width * 0.5f,
			                        Screen.height * 0.1f),"QUIT"))
			{
				Application.LoadLevel("MainMenu");
			}
		}
	}
	
	//ask our question and get our answers, send it to the button gui
	void AskQuestion()
	{
		// The matching draw method both paints the question and scores the press.
		if(questionType == "addition")
		{	
			AdditionQuestion();		
		}
		
		else if(questionType == "subtraction")
		{
			SubtractionQuestion();
		}
		
		else if(questionType == "multiplication")
		{
			MultiplicationQuestion();
		}
		
		else if(questionType == "division")
		{
			DivisionQuestion();
		}
		else if(questionType == "greater than" || questionType == "less than")
		{
			GreaterThanQuestion();
		}
	}
	
	//get our variables that will decide the range of our random question variable #s
	void GetOurVars()
	{
		// Level 1 to 9 gives 10, 10 to 14 gives 15, 15 to 19 gives 20, 20 to 29 gives 25 and 30 up
		// gives 30; at level 10 both of the first two checks pass and the later one sets 15.
		if(playerLevel <= 10)
		{
			maxVarRange = 10;
		}
		
		if(playerLevel >= 10 && playerLevel < 15)
		{
			maxVarRange = 15;
		}
		
		if(playerLevel >= 15 && playerLevel < 20)
		{
			maxVarRange = 20;
		}
		
		if(playerLevel >= 20 && playerLevel < 30)
		{
			maxVarRange = 25;
		}
		if(playerLevel >= 30)
		{
			maxVarRange = 30;
		}
		
		// Operands run from 0 to maxVarRange - 1, e.g. 0 to 9 below level 10, and may be zero or
		// equal.
		questionVar1 = Random.Range(0,maxVarRange);
		
		questionVar2 = Random.Range(0,maxVarRange);
	}
	
	void GetMultiplicationVars()
	{
		// a is 1 to 4 and picks the button holding the correct product; every other slot gets an
		// independent value from 0 to maxVarRange * playerLevel - 1, e.g. 0 to 29 at level 3 with
		// range 10, which can coincide with the product.
		int a = Random.Range (1,5);
		
		if(a == 1)
		{
			answerVar1 = questionVar1 * questionVar2;
		}
		else answerVar1 = Random.Range (0,maxVarRange * playerLevel);
		
	if(a == 2)
		{
			answerVar2 = questionVar1 * questionVar2;
		}
		else answerVar2 = Random.Range (0,maxVarRange * playerLevel);
		
	if(a == 3)
		{
			answerVar3 = questionVar1 * questionVar2;
		}
		else answerVar3 = Random.Range (0,maxVarRange * playerLevel);
		
	if(a == 4)
		{
			answerVar4 = questionVar1 * questionVar2;
		}
		else answerVar4 = Random.Range (0,maxVarRange * playerLevel);
		
		questionAsked = true;
		
	}
	//get division vars,checking variables to make sure we dont have any negative numbers
	void GetDivisionVars()
	{
		// Division redraws its operands from 1 up, so the divisor is never zero.
		questionVar1 = Random.Range(1, maxVarRange);
		questionVar2 = Random.Range(1, maxVarRange);
		
		// The dividend is built as large * small and divided by large, so the answer is the whole
		// number small; e.g. 3 and 7 give large 7, small 3, dividend 21 and the question 21 divide
		// by 7 with answer 3. Equal operands take the else branch.
		if(questionVar1 > questionVar2)
		{
			large = questionVar1;
			small = questionVar2;
			questionVar3 = large * small;
		}
		else
		{
			small = questionVar1;
			large = questionVar2;
			questionVar3 = large * small;
		}
		
		// Distractors run 0 to maxVarRange - 1, a range that contains every possible quotient.
		int a = Random.Range (1,5);
		
		if(a == 1)
		{
			answerVar1 = small;
		}
		else answerVar1 = Random.Range (0,maxVarRange);
		
		if(a == 2)
		{
			answerVar2 = small;
		}
		else answerVar2 = Random.Range (0,maxVarRange);
		
		if(a == 3)
		{
			answerVar3 = small;
		}
		else answerVar3 = Random.Range (0,maxVarRange);
		
	if(a == 4)
		{
			answerVar4 = small;
		}
		else answerVar4 = Random.Range (0,maxVarRange);
		
		questionAsked = true;
	}
	
	//get ">" or "<" vars
	void GetGreaterVars()
	{
		// Bumping questionVar2 on a tie makes the comparison strict, so exactly one of TRUE and
		// FALSE is correct; questionVar2 can then reach maxVarRange.
		if(questionVar1 == questionVar2)
		{
			questionVar2++;
		}
		
		questionAsked = true;
	}

	
	//get true or false gui
	void GreaterThanQuestion()
	{
		// Only two buttons are drawn, in the first and third slot positions.
		if(questionType == "greater than")
		{
			GUI.Box (new Rect(Screen.width * 0.79f, 
		                      Screen.height * 0.1f,
		                      Screen.width * 0.21f,
		                      Screen.height * 0.81f),"" +
		         			  questionVar1 + " > " + questionVar2);
		
			if(GUI.Button(new Rect(butStartX,
			                       butStartY,
			                       butWidth,
			                       butHeight), "A. TRUE"))
			{
				// Every press sets questionAnswered; a correct one also counts toward the level
				// and adds 2 to the wheel's cooldown.
				if(questionVar1 > questionVar2)
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		
		if(GUI.Button(new Rect(butStartX,
						  butStartY + (butHeight * 2),
			               butWidth,
			               butHeight),"B. FALSE"))
			{
				// Without ties, this test is the exact opposite of the TRUE test.
				if(questionVar1 < questionVar2)
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		}
		
		//get true or false gui
		if(questionType == "less than")
		{
			// Same layout with the operator and the TRUE and FALSE tests swapped.
			GUI.Box (new Rect(Screen.width * 0.79f, 
		                      Screen.height * 0.1f,
		                      Screen.width * 0.21f,
		                      Screen.height * 0.81f),"" +
			         		  questionVar1 + " < " + questionVar2);
		
		if(GUI.Button(new Rect(butStartX,
		                       butStartY,
			               butWidth,
			               butHeight), "A. TRUE"))
			{
				if(questionVar1 < questionVar2)
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		
		if(GUI.Button(new Rect(butStartX,
						  butStartY + (butHeight * 2),
			               butWidth,
			               butHeight),"B. FALSE"))
			{
				if(questionVar1 > questionVar2)
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		}
	}
	
	void GetSubtractVars()
	{
		// Ordering the operands keeps the result zero or positive; e.g. 4 and 9 give 9 - 4 with
		// answer 5.
		if(questionVar1 > questionVar2)
		{
			large = questionVar1;
			small = questionVar2;
		}
		else
		{
			small = questionVar1;
			large = questionVar2;	
		}
		
		// Distractors share the 0 to maxVarRange - 1 span of every possible difference.
		int a = Random.Range (1,5);
		
		if(a == 1)
		{
			answerVar1 = large - small;
		}
		else answerVar1 = Random.Range (0,maxVarRange);
		
		if(a == 2)
		{
			answerVar2 = large - small;
		}
		else answerVar2 = Random.Range (0,maxVarRange);
		
		if(a == 3)
		{
			answerVar3 = large - small;
		}
		else answerVar3 = Random.Range (0,maxVarRange);
		
		if(a == 4)
		{
			answerVar4 = large - small;
		}
		else answerVar4 = Random.Range (0,maxVarRange);
		
		questionAsked = true;
	}
	
	void GetAddVars()
	{
		// Distractors run 0 to 2 * maxVarRange - 1, the span of any sum; e.g. range 10 gives 0 to
		// 19 against sums of 0 to 18.
		int a = Random.Range (1,5);
		
		if(a == 1)
		{
			answerVar1 = questionVar1 + questionVar2;
		}
		else answerVar1 = Random.Range (0,maxVarRange * 2);
		
		if(a == 2)
		{
			answerVar2 = questionVar1 + questionVar2;
		}
		else answerVar2 = Random.Range (0,maxVarRange * 2);
		
		if(a == 3)
		{
			answerVar3 = questionVar1 + questionVar2;
		}
		else answerVar3 = Random.Range (0,maxVarRange * 2);
		
		if(a == 4)
		{
			answerVar4 = questionVar1 + questionVar2;
		}
		else answerVar4 = Random.Range (0,maxVarRange * 2);
		
		questionAsked = true;
	}
	
	//get our division guid, with button clicks too
	void DivisionQuestion()
	{
		// Shows the dividend and large from GetDivisionVars; questionVar3 / large equals small
		// with no remainder.
		GUI.Box (new Rect(Screen.width * 0.79f, 
                      	  Screen.height * 0.1f,
                          Screen.width * 0.21f,
                    	  Screen.height * 0.81f),"" +
		         questionVar3 + " divide by " + large + " = ");
		
		// Buttons A to D sit 0, 1, 2 and 3 button heights below butStartY, and each compares its
		// own slot with the recomputed result, so a distractor equal to it also scores.
		if(GUI.Button(new Rect(butStartX,
                          butStartY,
                          butWidth,
                          butHeight), "A. " + answerVar1))
		{
			if(answerVar1 == (questionVar3/large))
			{
				numQuestions++;
				wheel.cooldown = wheel.cooldown + 2f;
				questionAnswered = true;
			}
			
			else
			{
				numWrong++;
				questionAnswered = true;
			}
		}
		
		if(GUI.Button(new Rect(butStartX,
                          butStartY + butHeight,
                          butWidth,
                          butHeight),"B. " + answerVar2)) 
		{
			if(answerVar2 == (questionVar3/large))
			{
				numQuestions++;
				wheel.cooldown = wheel.cooldown + 2f;
				questionAnswered = true;
			}
			
			else
			{
				numWrong++;
				questionAnswered = true;
			}
		}
		
		if(GUI.Button(new Rect(butStartX,
                          butStartY + (butHeight * 2),
                          butWidth,
                          butHeight),"C. " + answerVar3))
		{
			if(answerVar3 == (questionVar3/large))
			{
				numQuestions++;
				wheel.cooldown = wheel.cooldown + 2f;
				questionAnswered = true;
			}
			
			else
			{
				numWrong++;
				questionAnswered = true;
			}
		}
		
		if(GUI.Button(new Rect(butStartX,
                          butStartY + (butHeight * 3),
                          butWidth,
                          butHeight), "D. " + answerVar4))
		{
			if(answerVar4 == (questionVar3/large))
			{
				numQuestions++;
				wheel.cooldown = wheel.cooldown + 2f;
				questionAnswered = true;
			}
			
			else
			{
				numWrong++;
				questionAnswered = true;
			}
		}
	}
	
	//get multiplication gui and question box, with button clicks too
	void MultiplicationQuestion()
	{
			// The question text and each check use the same questionVar1 * questionVar2 that
			// GetMultiplicationVars placed in one slot.
			GUI.Box (new Rect(Screen.width * 0.79f, 
			                      Screen.height * 0.1f,
			                      Screen.width * 0.21f,
			                      Screen.height * 0.81f),
			         		""+ questionVar1 + " x " + questionVar2 + " = ");
			
			if(GUI.Button(new Rect(butStartX,
			                       butStartY,
			                       butWidth,
			                       butHeight), "A. " + answerVar1))
			{
				if(answerVar1 == (questionVar1 * questionVar2))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		
			if(GUI.Button(new Rect(butStartX,
		                       butStartY + butHeight,
		                       butWidth,
		                       butHeight),"B. " + answerVar2)) 
			{
				if(answerVar2 == (questionVar1 * questionVar2))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		
			if(GUI.Button(new Rect(butStartX,
		                       butStartY + (butHeight*2),
		                       butWidth,
		                       butHeight),"C. " + answerVar3))
			{
				if(answerVar3 == (questionVar1 * questionVar2))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		
			if(GUI.Button(new Rect(butStartX,
		                       butStartY + (butHeight*3),
		                       butWidth,
		                       butHeight),"D. " + answerVar4))
			{
				if(answerVar4 == (questionVar1 * questionVar2))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
	}
	
	//get addition guid, with question and click events
	void AdditionQuestion()
	{
			// Checks against questionVar1 + questionVar2, the same sum GetAddVars placed in one
			// slot.
			GUI.Box (new Rect(Screen.width * 0.79f, 
			                      Screen.height * 0.1f,
			                      Screen.width * 0.21f,
			                      Screen.height * 0.81f),
			         		""+ questionVar1 + " + " + questionVar2 + " = ");
			
			if(GUI.Button(new Rect(butStartX,
			                       butStartY,
			                       butWidth,
			                       butHeight), "A. " + answerVar1))
			{
				if(answerVar1 == (questionVar1 + questionVar2))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		
			if(GUI.Button(new Rect(butStartX,
		                       butStartY + butHeight,
		                       butWidth,
		                       butHeight),"B. " + answerVar2)) 
			{
				if(answerVar2 == (questionVar1 + questionVar2))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
					
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		
			if(GUI.Button(new Rect(butStartX,
		                       butStartY + (butHeight*2),
		                       butWidth,
		                       butHeight),"C. " + answerVar3))
			{
				if(answerVar3 == (questionVar1 + questionVar2))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
		
			if(GUI.Button(new Rect(butStartX,
		                       butStartY + (butHeight*3),
		                       butWidth,
		                       butHeight),"D. " + answerVar4))
			{
				if(answerVar4 == (questionVar1 + questionVar2))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
	}
	
	//get subtraction guid, with button events
	void SubtractionQuestion()
	{
			// Uses large and small rather than the raw operands, so the displayed order matches
			// the checked result.
			GUI.Box (new Rect(Screen.width * 0.79f, 
			                      Screen.height * 0.1f,
			                      Screen.width * 0.21f,
			                      Screen.height * 0.81f),
			         		""+ large + " - " + small + " = ");
			
			if(GUI.Button(new Rect(butStartX,
			                       butStartY,
			                       butWidth,
			                       butHeight), "A. " + answerVar1))
			{
				if(answerVar1 == (large - small))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
			
			if(GUI.Button(new Rect(butStartX,
			                       butStartY + butHeight,
			                       butWidth,
			                       butHeight),"B. " + answerVar2)) 
			{
				if(answerVar2 == (large - small))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}		
			
			if(GUI.Button(new Rect(butStartX,
			                       butStartY + (butHeight*2),
			                       butWidth,
			                       butHeight),"C. " + answerVar3))
			{
				if(answerVar3 == (large - small))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}			
			
			if(GUI.Button(new Rect(butStartX,
			                       butStartY + (butHeight*3),
			                       butWidth,
			                       butHeight),"D. " + answerVar4))
			{
				if(answerVar4 == (large - small))
				{
					numQuestions++;
					wheel.cooldown = wheel.cooldown + 2f;
					questionAnswered = true;
				}
				
				else
				{
					numWrong++;
					questionAnswered = true;
				}
			}
	}
}
