/*
 * Start asks the shared FacebookManager to initialize, unless its InitCalled flag is set already.
 */
using UnityEngine;

public class Manager_Menu : MonoBehaviour {
	// Use this for initialization
	void Start () {
		FacebookManager fbMgr = FacebookManager.Instance;
		if(!fbMgr.InitCalled){
			
			fbMgr.Initialize( delegate {
				if (fbMgr.LoggedIn) {
					
				}
			});
		}
	}
	
}
