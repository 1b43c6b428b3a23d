/*
 * Moves texture offsets on this face's renderer materials so a texture shows a chosen eye, mouth
 * or eyebrow frame. The material slot and offset used depend on the name of the cloned head prefab
 * that is this object's parent. A parent name that matches no case changes nothing.
 */
using UnityEngine;

public class FaceTexture : MonoBehaviour {

	public Material[] mat = new Material[5];

	//face textures change
	public void EyeChange(Vector2 ec) {
		// Each head keeps its eye material in a different slot. Head3, rabbit and frog heads also
		// shift down 0.1, so (0.5, 0.5) becomes (0.5, 0.4).
		if (transform.parent.name == "Head1(Clone)") {
						transform.renderer.materials [4].mainTextureOffset = new Vector2 (ec.x, ec.y);
				}
		if (transform.parent.name == "Head2(Clone)") {
			transform.renderer.materials [2].mainTextureOffset = new Vector2 (ec.x, ec.y);
		}
		if (transform.parent.name == "Head3(Clone)" || transform.parent.name == "rabbitHead(Clone)") {
			transform.renderer.materials [2].mainTextureOffset = new Vector2 (ec.x, ec.y-0.1f);
		}
		if (transform.parent.name == "frogHead(Clone)") {
			transform.renderer.materials [1].mainTextureOffset = new Vector2 (ec.x, ec.y-0.1f);
		}
	}

	public void MouthChange(Vector2 ec) {
		if (transform.parent.name == "Head1(Clone)") {
			transform.renderer.materials [2].mainTextureOffset = new Vector2 (ec.x, ec.y);
		}
		if (transform.parent.name == "Head2(Clone)") {
			transform.renderer.materials [1].mainTextureOffset = new Vector2 (ec.x, ec.y);
		}
		if (transform.parent.name == "Head3(Clone)") {
			transform.renderer.materials [3].mainTextureOffset = new Vector2 (ec.x, ec.y-0.1f);
		}
		if (transform.parent.name == "rabbitHead(Clone)") {
			transform.renderer.materials [1].mainTextureOffset = new Vector2 (ec.x, ec.y-0.1f);
		}
		if (transform.parent.name == "frogHead(Clone)") {
			transform.renderer.materials [0].mainTextureOffset = new Vector2 (ec.x, ec.y-0.1f);
		}
	}

	public void EyebrowsChange(Vector2 ec) {
		// Finds the eyebrows by name in the whole scene, not under this head, and always applies
		// the 0.1 downward shift.
		GameObject.Find ("eyeBrows").transform.renderer.material.mainTextureOffset = new Vector2 (ec.x, ec.y-0.1f);
	}
}
