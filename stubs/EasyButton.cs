// Stands in for the touch-control asset's button: the two textures that TextureEasy2D sets.
using UnityEngine;

public class EasyButton : MonoBehaviour {
	public Texture2D NormalTexture;
	public Texture2D ActiveTexture;
}
