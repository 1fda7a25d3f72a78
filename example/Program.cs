// The example: does the part of the Unity engine and of the game's loader (on the stand-in of
// stubs/), then plays music and a UI sound, switches sound off and saves the options.
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

public class Program
{
	public static void StartHost(string folder)
	{
		if (folder != null)
			Application.persistentDataPath = folder;
		
		// The loader reads the options before the scenes start.
		Global._options_music_volume = 80;
		Global._options_sound_volume = 60;
		Global._isSoundOn = true;
		Global._isMusicOn = true;
		
		Object.DestroyImmediate(Global.globalBus);
		Object.DestroyImmediate(Global._walkerCamera);
		Global._globalDestroyer_groups.Clear();
		Global.globalBus = new GameObject("globalBus");
		Global.globalBus.AddComponent(typeof(c_DestroyController));
		Global._walkerCamera = new GameObject("walkerCamera");
		Global._globalmapambient = new GameObject("globalmapambient").AddComponent(typeof(AudioSource)) as AudioSource;
		
		// Blank placeholders stand in for the game's art and sounds.
		GameObject sound2d = new GameObject("sound_2d");
		sound2d.AddComponent(typeof(AudioSource));
		Global.gass = new AssetBundle(sound2d, new AudioClip { name = "music_map" }, new AudioClip { name = "sound_ui_click" }, new Texture2D(64, 64) { name = "icon_mana" }, new Texture2D(128, 128) { name = "anim_sheet" });
	}
	
	public static AudioSource FirstOfGroup(string wgroup)
	{
		foreach (DictionaryEntry de in (Hashtable)Global._globalDestroyer_groups[wgroup])
			if ((de.Value as GameObject) != null)
				return (de.Value as GameObject).GetComponent(typeof(AudioSource)) as AudioSource;
		return null;
	}
	
	public static void Main(string[] args)
	{
		StartHost(args.Length > 0 ? args[0] : null);
		
		Global._playMusic("music_map");
		AudioSource music = FirstOfGroup("globalsound_m");
		while (music.volume < Global._options_music_volume / 100f)
			Frame.Step(0.1f);
		
		Global._playUI("sound_ui_click");
		Global._isSoundOn = false;
		Global._game_OffSound();
		Global._saveGlobalOptions(Global._options_music_volume, Global._options_sound_volume);
		
		Console.WriteLine("music volume: " + music.volume);
		Console.WriteLine("music playing: " + Global._p_CheckIfMusicPlaying());
		Console.WriteLine("UI sound muted: " + FirstOfGroup("globalsound_s").mute);
		Console.WriteLine("config.ut: " + File.ReadAllText(Path.Combine(Application.persistentDataPath, "config.ut")));
	}
}
