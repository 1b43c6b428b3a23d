using UnityEngine;

//while the stage editor is open, the puppet strings stay put
public class stageEdit : MonoBehaviour {
	public bool editorOpen;
}
