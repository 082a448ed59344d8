/*
 * Holds settings and progress in static fields that other scripts read and write directly, and
 * keeps one instance of this component alive across scene loads. Start resets the fields to
 * defaults. Save writes them to a binary file in a fixed order, and Load reads them back in that
 * same order; callers set the fields first and then call Save.
 */
using System.IO;
using UnityEngine;

public class Data_Settings : MonoBehaviour
{
	private static Data_Settings settings;

	public static float volume = 1.0f;
	public static int languageSet, filter,highScoreSaved,scoreCurrentSaved;
	public static int playerLivesSaved;
	public static bool extraLive1,extraLive2,extraLive3;

	public static int stageSaved,starCount,powerUpCount;
	////////////////////
	////For Saving/////
	////////////////////
	public static bool kidsMode;
	public static bool masterMode;

	void Awake()
	{
		Cursor.visible = false;
		Application.targetFrameRate = 120;

		// A second copy, for example from reloading a scene that contains this object, finds
		// settings already set and destroys itself, so only the first survives DontDestroyOnLoad.
		if(settings == null)
		{
			settings = this;
			DontDestroyOnLoad(gameObject);
		}

		else
			Destroy(gameObject);

	}


	// Use this for initialization
	void Start ()
	{
		languageSet = 0;
		volume = 1.0f;
		filter = 0;
		highScoreSaved = 300000;
		scoreCurrentSaved = 0;
		playerLivesSaved = 2;

		extraLive1 = false;
		extraLive2 = false;
		extraLive3 = false;

		stageSaved = -1;

		starCount = 0;
		powerUpCount = 0;
		kidsMode = false;
		masterMode = false;
	}


	public static void Save()
	{
		// FileMode.Create truncates any existing file, so each save replaces the whole record.
		using (FileStream output = new FileStream("Rav12Gal86file0414.bin",FileMode.Create,FileAccess.Write))
		using (BinaryWriter bw = new BinaryWriter(output))
		{
			// The order and types written here are the file layout: a float, four Int32, three
			// bools, three Int32, two bools. Load must read exactly this sequence.
			bw.Write(volume);
			bw.Write(filter);
			bw.Write(highScoreSaved);
			bw.Write(scoreCurrentSaved);
			bw.Write(playerLivesSaved);
			bw.Write(extraLive1);
			bw.Write(extraLive2);
			bw.Write(extraLive3);
			bw.Write(stageSaved);
			bw.Write(starCount);
			bw.Write(powerUpCount);
			bw.Write(kidsMode);
			bw.Write(masterMode);				
		}
		print ("File saved");
	}

	public static void Load()
	{
		// With no file present, every field keeps its current value, such as the defaults Start
		// set.
		if(File.Exists("Rav12Gal86file0414.bin"))
		{
			using (FileStream input = new FileStream("Rav12Gal86file0414.bin",FileMode.Open,FileAccess.Read))
			using (BinaryReader br = new BinaryReader(input))
			{
				volume = br.ReadSingle();
				filter = br.ReadInt32();
				highScoreSaved = br.ReadInt32();
				scoreCurrentSaved = br.ReadInt32();
				playerLivesSaved = br.ReadInt32();
				extraLive1 = br.ReadBoolean();
				extraLive2 = br.ReadBoolean();
				extraLive3 = br.ReadBoolean();
				stageSaved = br.ReadInt32();
				starCount = br.ReadInt32();
				powerUpCount = br.ReadInt32();
				kidsMode = br.ReadBoolean();
				masterMode = br.ReadBoolean();						
			}
			print ("File Load");
		}
	}

}
