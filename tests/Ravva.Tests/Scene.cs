// Shared scene building for the tests: every test starts from a fresh engine, fresh script statics and an empty
// temporary folder for the save file, then builds the objects its scene holds and opens them together, so that
// their inspector fields are set before Awake runs, as a loaded scene's are.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene : IDisposable
{
	static readonly List<(FieldInfo field, object value)> statics = typeof(Data_Settings).Assembly.GetTypes()
		.Where(t => t.Namespace == null && typeof(MonoBehaviour).IsAssignableFrom(t))
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();
	readonly List<GameObject> built = new List<GameObject>();
	readonly string folder = Directory.CreateTempSubdirectory("ravva").FullName;

	protected Scene()
	{
		EngineHost.Reset();
		SteamAPI.Shutdown();
		foreach (var (field, value) in statics)
			field.SetValue(null, value);
		Directory.SetCurrentDirectory(folder);
	}

	public void Dispose() => Assert.True(UnityEngine.Debug.errors.Count == 0, string.Join("\n", UnityEngine.Debug.errors));

	// An object of the scene being built; it wakes when Open runs (unless the scene holds it inactive).
	protected GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged", GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(false);
		go.transform.parent = parent?.transform;
		go.transform.position = new Vector3(x, y, 0);
		if (active)
			built.Add(go);
		return go;
	}

	protected GameObject Text(string name, string text = "", float x = 0, float y = 0, GameObject parent = null, bool active = true)
	{
		var go = Make(name, x, y, parent: parent, active: active);
		go.AddComponent<TextMesh>().text = text;
		go.AddComponent<MeshRenderer>();
		return go;
	}

	protected static BoxCollider2D Box(GameObject go, float w, float h, bool trigger = false)
	{
		var box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(w, h);
		box.isTrigger = trigger;
		return box;
	}

	// A private inspector field, as the scene sets it.
	protected static void Set(object script, string field, object value)
	{
		for (Type t = script.GetType(); t != null; t = t.BaseType)
			if (t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) is FieldInfo f)
			{
				f.SetValue(script, value);
				return;
			}
		throw new ArgumentException(field);
	}

	protected void Open()
	{
		foreach (var go in built)
			go.SetActive(true);
		built.Clear();
	}

	// The game's first scene: Data_Settings sets the boot defaults in its Start and is kept across loads.
	protected void Boot(bool steam = true)
	{
		Make("Data_Settings").AddComponent<Data_Settings>();
		if (steam)
			Make("SteamManager").AddComponent<SteamManager>();
		Open();
		EngineHost.Frame();
	}

	protected static string Loaded => SceneManager.GetActiveScene().name;

	protected static bool Ach(int n) { SteamUserStats.GetAchievement("RAVVA_ACH_" + n, out bool got); return got; }

	protected static AudioClip Clip(string name, float length = 0.5f) => new AudioClip(name, length);

	protected static string[] Lines(string prefix, int count = 11) => Enumerable.Range(0, count).Select(i => prefix + i).ToArray();

	// Every string list of a translation script gets its language's lines, named after the field: german0, german1, ...
	protected static void Translate(object script, int count = 40)
	{
		foreach (var f in script.GetType().GetFields().Where(f => f.FieldType == typeof(string[]) && f.GetValue(script) == null))
			f.SetValue(script, Lines(f.Name, count));
	}

	protected (CameraFilterPack_Color_Chromatic_Aberration, CameraFilterPack_TV_ARCADE, CameraFilterPack_TV_Distorted) Filters(GameObject camera) =>
		(camera.AddComponent<CameraFilterPack_Color_Chromatic_Aberration>(), camera.AddComponent<CameraFilterPack_TV_ARCADE>(), camera.AddComponent<CameraFilterPack_TV_Distorted>());

	protected GameObject Camera(float x = 0, float y = 0)
	{
		var camera = Make("Main Camera", x, y, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<Camera_Controller>();
		return camera;
	}
}
