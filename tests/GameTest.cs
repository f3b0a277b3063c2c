/*
 * Each test plays the game on a fresh engine through the example's scenes and commands, as a
 * player would, and reads what the game printed. The engine's state is global, so tests run one
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected GameTest() {
		Host.Reset();
		Scenes.Register();
		Console.SetOut(printed);
	}

	public void Dispose() {
		Console.SetOut(console);
	}

	protected string Output => printed.ToString();
	protected static string Scene => Application.loadedLevelName;

	// Runs the commands; an error that the game prints fails the test.
	protected void Run(params string[] lines) {
		foreach (string line in lines) {
			Game.Run(line);
		}
		Assert.DoesNotContain("error: ", Output);
	}

	protected void Seconds(float seconds) {
		Run("frames " + Math.Round(seconds / 0.02f));
	}

	// Loads the scene and runs its first frame.
	protected void Load(string scene) {
		Host.LoadLevel(scene);
		Run("frames 1");
	}

	protected static GameObject Find(string name) {
		return Game.Find(name);
	}

	protected static T Get<T>(string name) where T : Component {
		return Find(name).GetComponent<T>();
	}

	protected static List<GameObject> All(string name) {
		return Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(go => go.name == name).ToList();
	}

	// The save that a new game writes.
	protected static void Save() {
		PlayerPrefs.SetFloat("playerMaxSpeed", 375);
		PlayerPrefs.SetFloat("playerMaxLoading", 1);
		PlayerPrefs.SetFloat("playerMaxTurning", 75);
		PlayerPrefs.SetFloat("playerMaxHealth", 3);
		PlayerPrefs.SetFloat("playerMaxMissileSpeed", 500);
		PlayerPrefs.SetFloat("playerWeaponType", 0);
		PlayerPrefs.SetInt("playerMoney", 1000);
		PlayerPrefs.SetInt("saveExists", 1);
	}
}
