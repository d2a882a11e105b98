// The host: Level() in place of the level's scene, and a frame of 0.1 s an input line.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using BraraVan;

static class Program
{
	static GameObject player;

	static void Main()
	{
		SceneManager.scenes = new Action[] { Level };
		SceneManager.LoadScene(0);
		// Each input line becomes one frame: its command is applied, then Engine.Step(0.1f) runs
		// Start, Update and OnGUI. The loop ends at the end of input.
		for (string line; (line = Console.ReadLine()) != null; Engine.Step(0.1f))
		{
			// The padding supplies zeros for missing coordinates, so "click" parses as (0, 0, 0)
			// and "aim 320" as (320, 0, 0).
			var w = (line + " 0 0 0").Split(' ');
			var v = new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3]));
			if (w[0] == "aim") Input.mousePosition = v;
			if (w[0] == "move") player.transform.position = v;
			// This is set on every line, so a click lasts one frame, and Step clears it as well.
			Input.click = w[0] == "click";
		}
	}

	static void Level()
	{
		player = new GameObject("Player");
		player.transform.position = new Vector3(0, 1, 0);
		var pick = player.AddComponent<CubePick>();
		pick.cam = player.AddComponent<Camera>();
		pick.music = new AudioClip { name = "music" };
		pick.cubeMatNormal = new Material { name = "normal" };
		pick.cubeMatSelected = new Material { name = "selected" };
		var cube = new GameObject("Cube");
		cube.transform.position = new Vector3(0, 1, 2);
		cube.AddComponent<Collider>();
		cube.AddComponent<Renderer>().sharedMaterial = pick.cubeMatNormal;
		cube.AddComponent<Cube>();
	}
}
