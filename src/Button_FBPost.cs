/*
 * Post button, disabled at Start unless logged in; pressing it passes the Manager_Game score to
 * PostToWall.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button_FBPost : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!FacebookManager.Instance.LoggedIn) {
			GetComponent<Button> ().interactable = false;
		}
	}

	public Manager_Game gameController;

	public void FBPostButtonPressed(){
		
		FacebookManager.Instance.PostToWall (gameController.score);

	}
}
