/*
 * Same shape: a behaviour with only a public score field.
 */
using UnityEngine;

public class MockGameController : MonoBehaviour {
	public int score;
}
