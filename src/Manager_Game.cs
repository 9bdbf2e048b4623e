/*
 * A behaviour with only a public score, writable by "set score".
 */
using UnityEngine;

public class Manager_Game : MonoBehaviour {
	public int score;
}
