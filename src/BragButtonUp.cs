/*
 * On mouse release over this collider, posts gameController's score through FacebookManager.
 */
using UnityEngine;

public class BragButtonUp : MonoBehaviour {
	public MockGameController gameController;

	void OnMouseUp(){

		FacebookManager.Instance.PostToWall (gameController.score);

	}
}
