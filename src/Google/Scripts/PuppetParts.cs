using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lists start empty, not null; check the count before indexing.
/// </summary>
public class PuppetParts : MonoBehaviour {

	//our lists to hold all our parts
	public List<GameObject> heads = new List<GameObject>();
	public List<GameObject> shirts = new List<GameObject>();
	public List<GameObject> pants = new List<GameObject>();
	public List<GameObject> headAccessories = new List<GameObject>();
}
