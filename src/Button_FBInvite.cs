/*
 * Invite button, disabled at Start when not logged in; pressing it passes fixed invitation and
 * prompt text to FacebookManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button_FBInvite : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!FacebookManager.Instance.LoggedIn) {
			GetComponent<Button> ().interactable = false;
		}

	}

	public void FBInvitePressed(){
		
		FacebookManager.Instance.SendInvitations ("Try to chase me down now! Download free!",
			"Select friends to invite.");

	}
}
