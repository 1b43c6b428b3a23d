/*
 * Fills Puppets on Awake with five MyPuppets built from the same head, shirt, pants and accessory
 * objects, before any Start runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class Global : MonoBehaviour 
{
	public GameObject head, shirt, pants, headAcc;
	
	private PuppetParts parts;
	
	public List <MyPuppets> Puppets = new List <MyPuppets>();
	
	void Awake()
	{
		parts = GetComponent("PuppetParts") as PuppetParts;
		
		for(int i = 0; i < 5; i++)
		{
			Puppets.Add(new MyPuppets(head, shirt, pants, headAcc));
		}
	}
}
