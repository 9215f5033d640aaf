/*
 * Scrolls the main texture left by 0.01 each frame, resetting the offset to zero once it falls
 * below -2.
 */
using UnityEngine;

[System.Serializable]
public class holograma : MonoBehaviour {
	public void Update() {

		var offset= renderer.material.GetTextureOffset ("_MainTex");
		offset.x-=0.01f;
		if(!(offset.x>=-2))
			offset.x=0;
		renderer.material.SetTextureOffset ("_MainTex",offset);
		}
}
