/*
 * Collider-based login button that hides itself when already logged in. After a successful login,
 * it sends OnFacebookLogin to every object it finds, this one included.
 */
using UnityEngine;

public class FacebookButtonUp : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if (FacebookManager.Instance.LoggedIn) {
			gameObject.SetActive (false);
		}
	}
	void OnMouseUp(){
		FacebookManager.Instance.Login ("public_profile,user_friends,publish_actions", HandleFacebookLoginSuccess, HandleFacebookLoginFail);
	}
	
	void HandleFacebookLoginSuccess(){
		if (FacebookManager.Instance.LoggedIn) {
			// FindObjectsOfType returns active objects only. BroadcastMessage also reaches
			// children, so a nested object may get OnFacebookLogin more than once; hiding is
			// harmless to repeat.
			var gameObjs = FindObjectsOfType<GameObject>();
			foreach (var obj in gameObjs) {
				obj.BroadcastMessage ("OnFacebookLogin", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	void HandleFacebookLoginFail(string reason){
		return;
	}
	
	void OnFacebookLogin(){
		gameObject.SetActive (false);
	}
}
