using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SoundTests
{
	public SoundTests()
	{
		Program.StartHost(null);
	}

	[Fact]
	public void SaveGlobalOptionsWritesConfigIntoANewFolder()
	{
		// A folder under a new random name, with its data subfolder, that does not exist yet; the
		// path stays set for later tests, since StartHost only changes it when given one.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "data");
		Global._options_is_fullscreen = true;
		Global._options_is_gamecursor = false;
		// The second save replaces the first: fullscreen on as 1, music 70, sound 40, game cursor
		// off as 0.
		Global._saveGlobalOptions(10, 20);
		Global._saveGlobalOptions(70, 40);
		Assert.Equal("1|70|40|0", File.ReadAllText(Path.Combine(Application.persistentDataPath, "config.ut")));
	}

	[Fact]
	public void SoundAndMusicSwitchOffAndOn()
	{
		// Each play adds its own object to the sound group, so two plays give two entries.
		Global._playUI("sound_ui_click");
		Global._playUI("sound_ui_click");
		Global._playMusic("music_map");
		AudioSource ui = Program.FirstOfGroup("globalsound_s");
		AudioSource music = Program.FirstOfGroup("globalsound_m");
		Assert.Equal(2, (Global._globalDestroyer_groups["globalsound_s"] as Hashtable).Count);
		
		// Sound off mutes UI sounds and the map ambient but not music; music off mutes only music.
		Global._game_OffSound();
		Assert.True(ui.mute);
		Assert.True(Global._globalmapambient.mute);
		Assert.False(music.mute);
		Global._game_OnSound();
		Assert.False(ui.mute);
		Assert.False(Global._globalmapambient.mute);
		
		Global._game_OffMusic();
		Assert.True(music.mute);
		Assert.False(ui.mute);
		Global._game_OnMusic();
		Assert.False(music.mute);
	}

	[Fact]
	public void VolumesFollowOptionsAndBigWaveLowersThenRestores()
	{
		Global._playUI("sound_ui_click");
		Global._playMusic("music_map");
		AudioSource ui = Program.FirstOfGroup("globalsound_s");
		AudioSource music = Program.FirstOfGroup("globalsound_m");
		
		// Options are percentages: 30 and 50 become volumes 0.3 and 0.5, and the map ambient
		// follows the sound volume.
		Global._options_sound_volume = 30;
		Global._options_music_volume = 50;
		Global._game_VolumeSound();
		Global._game_VolumeMusic();
		Assert.Equal(0.3f, ui.volume);
		Assert.Equal(0.3f, Global._globalmapambient.volume);
		Assert.Equal(0.5f, music.volume);
		
		// The big-wave quieting takes sound to 0.1 and music to 0.16; switching it off puts back
		// the sound option of 30 and both volumes.
		Global._game_makeAllSoundAndMusicSomeQuietForBigWaveSoundAndReturnItAgain();
		Assert.Equal(0.1f, ui.volume);
		Assert.Equal(0.16f, music.volume);
		
		Global._game_makeAllSoundAndMusicSomeQuietForBigWaveSoundAndReturnItAgain_OFF();
		Assert.Equal(30, Global._options_sound_volume);
		Assert.Equal(0.3f, ui.volume);
		Assert.Equal(0.5f, music.volume);
	}

	[Fact]
	public void PlaySoundAtAnObjectRegistersItUnderSoundGroup()
	{
		GameObject tower = new GameObject("tower");
		tower.transform.position = new Vector3(5, 0, 7);
		// With sound off the new sound still plays, muted, at the StartHost sound option of 60,
		// that is 0.6.
		Global._isSoundOn = false;
		Global._playSound(tower, "sound_ui_click");
		
		AudioSource sound = Program.FirstOfGroup("globalsound_s");
		// The sound object is parented to the tower, so its world z is the tower's 7.
		Assert.Same(tower.transform, sound.transform.parent);
		Assert.Equal(7f, sound.transform.position.z);
		Assert.Equal("sound_ui_click", sound.clip.name);
		Assert.True(sound.isPlaying);
		Assert.True(sound.mute);
		Assert.Equal(0.6f, sound.volume);
	}

	[Fact]
	public void PlayUIAndMusicNeedAWalkerCameraAndAName()
	{
		// None of these register anything: empty names, a null target, and, once the walker camera
		// is null, both UI and music calls.
		Global._playUI("");
		Global._playMusic("");
		Global._playSound(null, "sound_ui_click");
		Global._walkerCamera = null;
		Global._playUI("sound_ui_click");
		Global._playMusic("music_map");
		Assert.Empty(Global._globalDestroyer_groups);
	}

	[Fact]
	public void BigWaveUISoundTakesTheSavedSoundVolume()
	{
		// The big-wave UI sound takes its volume from the saved original, 90 giving 0.9, not from
		// the current option of 60.
		Global._options_sound_volume_orig = 90;
		Global._playUI("sound_ui_bigwave");
		Assert.Equal(0.9f, Program.FirstOfGroup("globalsound_s").volume);
	}

	[Fact]
	public void MusicFadesInAndASecondTrackFadesOutAndDestroysTheFirst()
	{
		// Frames of half a second; a coroutine's first step, at its start, is in the current frame.
		Frame.Step(0.5f);
		// No music has been played yet in this test, so nothing counts as playing.
		Assert.False(Global._p_CheckIfMusicPlaying());
		Global._playMusic("music_map");
		AudioSource first = Program.FirstOfGroup("globalsound_m");
		// The fade-in stands at 0.4 after three frames and at 0.8, the music option of 80 from
		// StartHost, after five more.
		Step(3);
		Assert.Equal(0.4f, first.volume);
		Step(5);
		Assert.Equal(0.8f, first.volume);
		Assert.True(Global._p_CheckIfMusicPlaying());
		
		// Playing again starts a second track; the first fades down, to between 0.4 and 0.5 after
		// two frames, and is destroyed within seven more.
		Global._playMusic("music_map");
		Step(2);
		Assert.InRange(first.volume, 0.4f, 0.5f);
		Step(7);
		Assert.True(first == null);
		
		// The destroyed first track stays in the group and is skipped.
		AudioSource second = Program.FirstOfGroup("globalsound_m");
		// Muting does not stop playback, so the second track still counts as playing.
		Global._game_OffMusic();
		Assert.True(second.mute);
		Assert.True(Global._p_CheckIfMusicPlaying());
	}

	/// <summary>
	/// Advances the frame loop by whole half-second frames.
	/// </summary>
	static void Step(int frames)
	{
		for (int i = 0; i < frames; i++)
			Frame.Step(0.5f);
	}
}
