// Stand-in for the Unity engine's UI components (UnityEngine.UI).
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = new Color (1, 1, 1, 1);
	}

	public class Button : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite { get; set; }
	}
}
