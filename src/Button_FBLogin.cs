/*
 * Login button that requests three comma-separated permissions through FacebookManager and becomes
 * non-interactable once LoggedIn is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button_FBLogin : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if (FacebookManager.Instance.LoggedIn) {
			GetComponent<Button> ().interactable = false;
		}
		
	}
	
	public void FBLoginButtonPressed(){
		FacebookManager.Instance.Login ("public_profile,user_friends,publish_actions", HandleFBLoginSuccess, HandleFBLoginFail);
	}

	void HandleFBLoginSuccess(){
		// LoggedIn is checked again, so the success callback alone does not disable the button.
		if (FacebookManager.Instance.LoggedIn) {
			GetComponent<Button> ().interactable = false;
		}
	}

	void HandleFBLoginFail(string reason){
		return;
	}

}
