using UnityEngine;

//the quiz timer: right answers add to the cooldown, and once it is used up the game is over
public class WheelOfDeath : MonoBehaviour {

	public float cooldown;
	
	private QuizGui quiz;
	
	// Use this for initialization
	void Start () {
		quiz = gameObject.GetComponent("QuizGui") as QuizGui;
	}
	
	// Update is called once per frame
	void Update () {
		if(quiz.GameOver == false)
		{
			cooldown -= Time.deltaTime;
			
			if(cooldown <= 0)
			{
				quiz.GameOver = true;
			}
		}
	}
}
