/*
 * Button handler that loads the scene named in Scene with Application.LoadLevel.
 */
using UnityEngine;

public class Button_LoadScene : MonoBehaviour {

	public string Scene;

	public void LoadNextScene ()
	{
		Application.LoadLevel (Scene);
	}
}
