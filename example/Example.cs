/*
 * Runs two stub-engine frames, the first loading the data and the second starting the tool scripts
 * on a built scene, then prints what those scripts left on the camera, materials, sprite and
 * button.
 */
using System;
using System.IO;
using UnityEngine;

// Does the engine's part: packs the assets, loads the data, builds the scene and runs its frames.
public class Example {
	/// <summary>
	/// Gives a texture's size, or "none" when nothing set one.
	/// </summary>
	static string size(Texture t){
		return t == null ? "none" : t.width + "x" + t.height;
	}

	public static void Main(string[] args){
		string assets = args.Length > 0 ? args[0] : "Assets/StreamingAssets";
		Screen.width = 800;
		Screen.height = 480;
		// Packing comes before the loader because it sets Application.dataPath to the new package.
		Engine.pack(assets);
		new GameObject("loader").AddComponent<getJson>();
		Engine.runFrame();
		string url = args.Length > 1 ? args[1] : new Uri(Path.GetFullPath(Path.Combine(assets, JsonTools.getString("objectImage") ?? ""))).AbsoluteUri;

		GameObject camera = new GameObject("camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraTool>().key = "cameraColor";
		GameObject box = new GameObject("box");
		// Renderer.material is a plain field, so this reference shows whatever the scripts set in
		// the next frame.
		Material boxMaterial = box.AddComponent<Renderer>().material;
		box.AddComponent<ColorTool>().key = "objectColor";
		box.AddComponent<TextureTool>().url = "objectImage";
		box.AddComponent<bord>().type = 1;
		GameObject owner = new GameObject("owner");
		Material ownerMaterial = owner.AddComponent<Renderer>().material;
		owner.AddComponent<TextureOwner>().url = url;
		owner.AddComponent<bord>().type = 2;
		GameObject sprite = new GameObject("sprite");
		SpriteRenderer spriteRenderer = sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<ColorTool2D>().key = "spriteColor";
		sprite.AddComponent<TextureTool2D>().url = "objectImage";
		GameObject button = new GameObject("button");
		EasyButton easyButton = button.AddComponent<EasyButton>();
		button.AddComponent<TextureEasy2D>().url = "buttonImage";
		// The loader is already marked started, so it gets only Update and OnGUI here, while each
		// new script first runs Start.
		Engine.runFrame();

		Console.WriteLine("camera: background " + camera.camera.backgroundColor);
		Console.WriteLine("box: shader " + boxMaterial.shader?.name + ", _Color " + boxMaterial.GetColor("_Color") + ", texture " + size(boxMaterial.mainTexture) + ", position " + box.transform.position);
		Console.WriteLine("owner: texture " + size(ownerMaterial.mainTexture) + ", position " + owner.transform.position);
		Sprite s = spriteRenderer.sprite;
		Console.WriteLine("sprite: colour " + spriteRenderer.color + (s == null ? ", no sprite" : ", rect " + s.rect.width + "x" + s.rect.height + ", pivot " + s.pivot + ", " + s.pixelsPerUnit + " pixels per unit"));
		Console.WriteLine("button: normal " + size(easyButton.NormalTexture) + ", active " + size(easyButton.ActiveTexture));
	}
}
