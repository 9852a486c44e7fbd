using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	static string assets = Path.Combine(AppContext.BaseDirectory, "../../../../002_part/StreamingAssets");

	static string load(string folder){
		GameObject.all.Clear();
		Screen.width = 800;
		Screen.height = 480;
		Engine.pack(folder);
		new GameObject("loader").AddComponent<getJson>();
		return frame();
	}

	static string frame(){
		StringWriter output = new StringWriter();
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
		Assert.Contains("GUI.Label Rect { x = 340, y = 240, width = 120, height = 20 } OPEN DATA...", output);
	}
}
