/*
 * Each frame sizes a GUITexture to a square one tenth of the screen width, with its top at the
 * screen's top and its left edge at four fifths of the width (screen width 800 gives x 640 and
 * size 80), then sets the linked GUIText to HELP when a touch begins on it.
 */
using UnityEngine;

[System.Serializable]
public class help : MonoBehaviour {
	private GUITexture gui;
	public GUIText text;
	public void Start() {
		gui = (GUITexture)this.GetComponent(typeof(GUITexture));
	}

	public void Update() {
		var screenWidth= Screen.width;
		var screenHeight=Screen.height;

		// Rect is a struct, so each change goes to a copy that is then written back.
		Rect inset= gui.pixelInset;
		inset.y= screenHeight - screenWidth/10;
		gui.pixelInset= inset;

		inset= gui.pixelInset;
		inset.x= screenWidth - screenWidth/5;
		gui.pixelInset= inset;

		inset= gui.pixelInset;
		inset.height= screenWidth/10;
		gui.pixelInset= inset;

		inset= gui.pixelInset;
		inset.width= screenWidth/10;
		gui.pixelInset= inset;

		if (Input.touchCount > 0) {
			int i = 0;
			int nTouches= Input.touchCount;
			for (i=0; i<nTouches; i++) {		
				Touch touch= Input.GetTouch(i);


				if(gui.HitTest(touch.position) && touch.phase== TouchPhase.Began) {
					
					text.text="HELP";
				}
			}
		}
	}
}
