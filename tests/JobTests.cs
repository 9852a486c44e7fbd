/*
 * xUnit tests that run the tool scripts in the stub engine: each loads a package for one loader
 * frame, adds objects with scripts, runs a second frame and checks what the scripts set or
 * printed. GameObject.all, JsonTools data and Console output are shared statics, so test
 * parallelism is turned off.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	/// <summary>
	/// Assets/StreamingAssets, four folders above the test binary's directory.
	/// </summary>
	static string assets = Path.Combine(AppContext.BaseDirectory, "../../../../Assets/StreamingAssets");

	/// <summary>
	/// Clears the objects left by earlier tests, packs the folder and runs one frame holding only
	/// the loader, returning what that frame printed.
	/// </summary>
	static string load(string folder){
		GameObject.all.Clear();
		Screen.width = 800;
		Screen.height = 480;
		Engine.pack(folder);
		new GameObject("loader").AddComponent<getJson>();
		return frame();
	}

	// A package with box.png under its own name and under "ab", and an image that it lacks.
	static string folder(){
		string dir = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(dir, "data.json"), "{\"objectImage\":\"box.png\",\"short\":\"ab\",\"missing\":\"none.png\"}");
		File.Copy(Path.Combine(assets, "box.png"), Path.Combine(dir, "box.png"));
		// This copy makes "short" name a file the package holds, unlike "missing", which names
		// none.
		File.Copy(Path.Combine(assets, "box.png"), Path.Combine(dir, "ab"));
		return dir;
	}

	static string frame(){
		StringWriter output = new StringWriter();
		// Output goes to a new buffer for each frame, so the result holds only this frame's log
		// and label lines; the redirect stays in place after the call.
		Console.SetOut(output);
		Engine.runFrame();
		return output.ToString();
	}

	[Fact]
	public void loadsTheData(){
		string output = load(assets);
		Assert.Equal("box.png", JsonTools.getString("objectImage"));
		Assert.Equal("FF8000", JsonTools.getStringColor("objectColor"));
		Assert.Null(JsonTools.getString("absent"));
		// The expected rect is a 120-wide label centred on the 800-pixel screen, (800 - 120) / 2 =
		// 340, at half of 480.
		Assert.Contains("GUI.Label Rect { x = 340, y = 240, width = 120, height = 20 } OPEN DATA...", output);

		// An empty folder has no data.json, so the log should name it, and lookups that succeeded
		// above must return null again.
		Assert.Contains("data.json", load(Directory.CreateTempSubdirectory().FullName));
		Assert.Null(JsonTools.getString("objectImage"));
		Assert.Null(JsonTools.getStringColor("objectColor"));
	}

	[Fact]
	public void colorToolColoursAnObject(){
		load(assets);
		GameObject box = new GameObject("box");
		Material material = box.AddComponent<Renderer>().material;
		box.AddComponent<ColorTool>().key = "objectColor";
		GameObject other = new GameObject("other");
		Material left = other.AddComponent<Renderer>().material;
		other.AddComponent<ColorTool>().key = "absent";
		frame();
		Assert.Equal("Diffuse", material.shader.name);
		// Color32 converts to Color by dividing each channel by 255, so the comparison is made in
		// Color.
		Assert.Equal(new Color32(0xFF, 0x80, 0x00, 1), material.GetColor("_Color"));
		// A key with no entry should leave the material untouched, and getColor is expected to
		// fall back to opaque black here and to white in ColorTool2D.
		Assert.Null(left.shader);
		Assert.Equal(new Color32(0, 0, 0, 255), ColorTool.getColor("absent"));
	}

	[Fact]
	public void colorTool2DColoursASprite(){
		load(assets);
		GameObject sprite = new GameObject("sprite");
		SpriteRenderer spriteRenderer = sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<ColorTool2D>().key = "spriteColor";
		frame();
		Assert.Equal(new Color32(0x00, 0xFF, 0x7F, 255), spriteRenderer.color);
		Assert.Equal(new Color32(255, 255, 255, 255), ColorTool2D.getColor("absent"));
	}

	[Fact]
	public void cameraToolColoursTheBackground(){
		load(assets);
		GameObject camera = new GameObject("camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraTool>().key = "cameraColor";
		frame();
		Assert.Equal(new Color32(0x1E, 0x90, 0xFF, 255), camera.camera.backgroundColor);
	}

	[Fact]
	public void textureToolTexturesAnObject(){
		load(folder());
		GameObject box = new GameObject("box");
		Material material = box.AddComponent<Renderer>().material;
		box.AddComponent<TextureTool>().url = "objectImage";
		GameObject other = new GameObject("other");
		Material left = other.AddComponent<Renderer>().material;
		other.AddComponent<TextureTool>().url = "short";
		frame();
		Assert.Equal((64, 32), (material.mainTexture.width, material.mainTexture.height));
		Assert.Null(left.mainTexture);
	}

	[Fact]
	public void textureTool2DMakesASprite(){
		load(folder());
		GameObject sprite = new GameObject("sprite");
		SpriteRenderer spriteRenderer = sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<TextureTool2D>().url = "objectImage";
		GameObject other = new GameObject("other");
		SpriteRenderer left = other.AddComponent<SpriteRenderer>();
		other.AddComponent<TextureTool2D>().url = "missing";
		string output = frame();
		Assert.Equal(new Rect(0, 0, 64, 32), spriteRenderer.sprite.rect);
		Assert.Equal(new Vector2(0.5f, 0.5f), spriteRenderer.sprite.pivot);
		Assert.Equal(50, spriteRenderer.sprite.pixelsPerUnit);
		Assert.Contains("Error: ", output);
		Assert.Null(left.sprite);
	}

	[Fact]
	public void textureEasy2DSkinsAButton(){
		load(assets);
		GameObject button = new GameObject("button");
		EasyButton easyButton = button.AddComponent<EasyButton>();
		button.AddComponent<TextureEasy2D>().url = "buttonImage";
		frame();
		Assert.Equal((16, 16, 16, 16), (easyButton.NormalTexture.width, easyButton.NormalTexture.height, easyButton.ActiveTexture.width, easyButton.ActiveTexture.height));
	}

	[Fact]
	public void textureOwnerTexturesFromAURL(){
		load(assets);
		GameObject owner = new GameObject("owner");
		Material material = owner.AddComponent<Renderer>().material;
		owner.AddComponent<TextureOwner>().url = new Uri(Path.GetFullPath(Path.Combine(assets, "button.png"))).AbsoluteUri;
		frame();
		Assert.Equal(16, material.mainTexture.width);
	}

	[Fact]
	public void bordSnapsToTheBottomCorners(){
		load(assets);
		GameObject camera = new GameObject("camera") { tag = "MainCamera" };
		Camera cam = camera.AddComponent<Camera>();
		GameObject[] objects = new GameObject[3];
		for(int type = 1; type <= 3; type++){
			objects[type - 1] = new GameObject("object");
			objects[type - 1].transform.position = new Vector3(1, 1, 1);
			objects[type - 1].AddComponent<bord>().type = type;
		}
		frame();
		// With the camera at the origin and depth 8, ScreenToWorldPoint gives half-height 8 * tan
		// 30° ≈ 4.62 and half-width 4.62 * 800 / 480 ≈ 7.70, so type 1 should land at (-7.70,
		// -4.62, 8), type 2 at (7.70, -4.62, 8), and type 3 stay at (1, 1, 1).
		Assert.Equal(cam.ScreenToWorldPoint(new Vector3(0, 0, 8)), objects[0].transform.position);
		Assert.Equal(cam.ScreenToWorldPoint(new Vector3(800, 0, 8)), objects[1].transform.position);
		Assert.Equal(new Vector3(1, 1, 1), objects[2].transform.position);
	}
}
