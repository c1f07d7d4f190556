/*
 * Swaps this window's texture to hellTexture whenever the fog is red.
 */
using System;
using UnityEngine;

[Serializable]
public class WindowChange : MonoBehaviour
{
	public Texture2D hellTexture;
	
	public virtual  void  Update (){
		if (RenderSettings.fogColor == Color.red){
			gameObject.renderer.material.mainTexture = hellTexture;
		}
	}
	
	public virtual  void  Main (){}
}
