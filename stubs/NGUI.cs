// Stand-in for NGUI, the UI add-on that draws the game's screens: labels, sliders and click listeners only,
// with nothing drawn. A tap on a button is the OnClick message sent to its object.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISlider : MonoBehaviour {
	public float sliderValue;
}

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate (GameObject go);
	public VoidDelegate onClick;

	void OnClick () {
		if (onClick != null)
			onClick(gameObject);
	}

	public static UIEventListener Get (GameObject go) {
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}
