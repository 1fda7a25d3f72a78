/*
 * xUnit tests that pin down what Global's static helpers return for profile names, nested tables,
 * combat numbers, grid tiles, screen areas, GUI drawing, scene objects, time strings, JSON, level
 * numbers and signatures. The constructor runs Program.StartHost before each test, so options, the
 * walker camera, the destroyer groups and the blank asset bundle start fresh. Screen size,
 * GUI.drawn, Time and the frame loop's lists are static and are not reset there, so tests set or
 * clear what they read and time their checks in steps from the current Time.time. Runs are serial,
 * by the assembly attribute in SoundTests.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;
using Array = UnityScript.Lang.Array;

public class GlobalTests
{
	public GlobalTests()
	{
		Program.StartHost(null);
	}

	[Fact]
	public void ProfileNameTakenAndRenameSkipsTheSelectedProfile()
	{
		// Profiles are an Array of tables holding a "name" entry; the match is case-sensitive, as
		// "bob" shows.
		Global._profiles = new Array(new Hashtable() { { "name", "Ann" } }, new Hashtable() { { "name", "Bob" } });
		Assert.True(Global._isProfileExistsWithTheSameName("Bob"));
		Assert.False(Global._isProfileExistsWithTheSameName("bob"));
		
		// The selected profile is given as its index in text; with "1", Bob's own name is no clash
		// on rename while Ann's still is.
		Global._selectedProfileNum = "1";
		Assert.False(Global._isProfileExistsWithTheSameName_for_rename("Bob"));
		Assert.True(Global._isProfileExistsWithTheSameName_for_rename("Ann"));
	}

	[Fact]
	public void ValueTwoTablesDeep()
	{
		// The key path is split on the separator and each part looks one table deeper; a missing
		// part at either level gives false.
		Hashtable h = new Hashtable() { { "a", new Hashtable() { { "b", "1" } } } };
		Assert.True(Global._containskeys(h, "a.b", "."));
		Assert.False(Global._containskeys(h, "a.c", "."));
		Assert.False(Global._containskeys(h, "x.b", "."));
		Assert.Equal("1", Global._getValueByKeys(h, "a.b", "."));
	}

	[Fact]
	public void CriticalHitRollsAgainstTheChanceForTheLifeLeft()
	{
		// Each case swaps the first two arguments or raises the third from 10 to 60, and the test
		// expects a fixed result on every run.
		Assert.True(Global._calculateCritHit(100, 0, 10, 100));
		Assert.False(Global._calculateCritHit(0, 100, 10, 100));
		Assert.True(Global._calculateCritHit(0, 100, 60, 100));
		Assert.False(Global._calculateCritHit(100, 0, 60, 100));
		// 30 percent of 50 is 15, so 65.
		Assert.Equal(65f, Global.addPercentOfNumber(50, 30));
	}

	[Fact]
	public void DamageModifiersApplyOnlyWhenTheirSpellOrDrummerIsThere()
	{
		// With no drummer alive and both spells off, all three modifiers leave 7 unchanged.
		Global._drummersLive = new Array();
		Global._isSpellMagicbarrier = false;
		Global._isSpellCalltoarms = false;
		Global._absorbDamagePercent_spellmagicbarrier = 50;
		Global._increaseDamagePercent_spellcalltoarms = 50;
		Assert.Equal(7, Global.addDamageBonusFromDrummer(7));
		Assert.Equal(7, Global.absorbDamageForSpellMagicBarrier(7));
		Assert.Equal(7, Global.increaseDamageForSpellCallToArms(7));
		
		// One live drummer adds 1; a 50 percent absorb of 7 leaves 3 and a 50 percent increase
		// gives 10, so the half left over from 3.5 and 10.5 is dropped.
		Global._drummersLive.Push(new GameObject("wooddrummer"));
		Global._isSpellMagicbarrier = true;
		Global._isSpellCalltoarms = true;
		Assert.Equal(8, Global.addDamageBonusFromDrummer(7));
		Assert.Equal(3, Global.absorbDamageForSpellMagicBarrier(7));
		Assert.Equal(10, Global.increaseDamageForSpellCallToArms(7));
	}

	[Fact]
	public void GridCellsRowsAndTilesMapBothWays()
	{
		// Row 2, cell 3 with both flags off gives the tile point (29, 0, 15), and the row and cell
		// come back from it; with the flag on, x 39 and z 21 still fall in cell 0 and row 0.
		Vector3 tile = Global.getVector3OfTileByRowCol(2, 3, false, false);
		Assert.Equal(new Vector3(29, 0, 15), tile);
		Assert.Equal(3, Global.getCellByVector3(tile, false));
		Assert.Equal(2, Global.getRowByVector3(tile, false));
		Assert.Equal(0, Global.getCellByVector3(new Vector3(39, 0, 0), true));
		Assert.Equal(0, Global.getRowByVector3(new Vector3(0, 0, 21), true));
		Assert.Equal(7f, Global.getStartVector3OfRow(4).z);
	}

	[Fact]
	public void GlobalMapInterfaceAreasAndRects()
	{
		// Screen is a static that StartHost leaves alone, so the 800 by 600 set here lasts into
		// later tests. The three points near the right and top-right count as interface; (100,
		// 100) does not.
		Screen.width = 800;
		Screen.height = 600;
		Assert.False(Global.notInterfaceOnGlobalMap(new Vector3(780, 310, 0)));
		Assert.False(Global.notInterfaceOnGlobalMap(new Vector3(700, 10, 0)));
		Assert.False(Global.notInterfaceOnGlobalMap(new Vector3(700, 100, 0)));
		Assert.True(Global.notInterfaceOnGlobalMap(new Vector3(100, 100, 0)));
		// A point on the right edge, x = 10 for a rect of width 10, counts as outside.
		Assert.True(Global.isPointInRect(new Rect(0, 0, 10, 10), new Vector2(5, 5)));
		Assert.False(Global.isPointInRect(new Rect(0, 0, 10, 10), new Vector2(10, 5)));
	}

	[Fact]
	public void GUIDrawing()
	{
		// Set again since test order is not fixed; GUI.drawn is cleared so indexes count from this
		// test's first draw.
		Screen.width = 800;
		Screen.height = 600;
		GUI.drawn.Clear();
		Global.setBlackSquareOnScreen();
		// The black square reaches 20 past each edge of the 800 by 600 screen: -20 to 820 across
		// and -20 to 620 down.
		Assert.Equal(new Rect(-20, -20, 840, 640), GUI.drawn[0].rect);
		
		Global.GUILabelStroke(new Rect(10, 20, 100, 30), "Hi", new GUIStyle(), new GUIStyle());
		// Ten records: the black square and nine from the stroked label, the first of them one
		// pixel lower and the last at the label's own rect.
		Assert.Equal(10, GUI.drawn.Count);
		Assert.Equal(new Rect(10, 21, 100, 30), GUI.drawn[1].rect);
		Assert.Equal(new Rect(10, 20, 100, 30), GUI.drawn[9].rect);
		
		// A one-shot sheet of 4 frames in 2 columns holds on its last frame, row 1 column 1.
		Texture sheet = Global.gass.Load("anim_sheet") as Texture;
		Vector2 helper = new Vector2(0, 0);
		// Frame.Step moves Time on by 0.1 s before each call, and the returned helper is passed
		// back in as the animation's state.
		for (int i = 0; i < 6; i++)
		{
			Frame.Step(0.1f);
			helper = Global.GUIAniTexture(new Rect(100, 50, 64, 64), sheet, 4, 2, 0.1f, helper, true);
		}
		// The 128 by 128 sheet holds 64 by 64 frames; row 1, column 1 moves it 64 left and up, so
		// 100 - 64 = 36 and 50 - 64 = -14.
		Assert.Equal(new Rect(36, -14, 128, 128), GUI.drawn[GUI.drawn.Count - 1].rect);
		Assert.Same(sheet, GUI.drawn[GUI.drawn.Count - 1].image);
		
		// The style store is static; clearing it makes the icon style be built here, and the
		// image-style call with other sizes is expected to return that same cached object.
		Global._commonStyles_store.Clear();
		GUIStyle icon = Global.getCommonIconStyle("icon_mana", 32);
		Assert.Equal(32f, icon.fixedHeight);
		Assert.Same(Global.gass.Load("icon_mana"), icon.normal.background);
		Assert.Same(icon, Global.getCommonImgStyle("icon_mana", 10, 20));
	}

	[Fact]
	public void LoopedAnimationStartsAgainAtTheFirstFrame()
	{
		Texture sheet = Global.gass.Load("anim_sheet") as Texture;
		Vector2 helper = new Vector2(0, 0);
		// Four steps of 0.1 s through four frames of 0.1 s; looping, the helper's x is back at 0
		// and the sheet sits at the rect's own corner, frame 0.
		for (int i = 0; i < 4; i++)
		{
			Frame.Step(0.1f);
			helper = Global.GUIAniTexture(new Rect(100, 50, 64, 64), sheet, 4, 2, 0.1f, helper, false);
		}
		Assert.Equal(0f, helper.x);
		Assert.Equal(new Rect(100, 50, 128, 128), GUI.drawn[GUI.drawn.Count - 1].rect);
	}

	[Fact]
	public void SceneObjects()
	{
		GameObject root = new GameObject("root");
		GameObject a = new GameObject("a");
		GameObject b = new GameObject("b");
		// b is a grandchild of root, so the name search and the emitter switch both reach two
		// levels down.
		a.transform.parent = root.transform;
		b.transform.parent = a.transform;
		Assert.Same(b, Global.TraverseHierarchy(root.transform, "b"));
		Assert.Null(Global.TraverseHierarchy(root.transform, "c"));
		
		ParticleEmitter emitter = b.AddComponent(typeof(ParticleEmitter)) as ParticleEmitter;
		Global.TurnOffEmittersHierarchy(root.transform);
		Assert.False(emitter.emit);
		
		Renderer top = root.AddComponent(typeof(Renderer)) as Renderer;
		Renderer below = b.AddComponent(typeof(Renderer)) as Renderer;
		// Renderers at the top and two levels down are switched together.
		Global.setGameObjectInvisible(root);
		Assert.False(top.enabled || below.enabled);
		Global.setGameObjectVisible(root);
		Assert.True(top.enabled && below.enabled);
		
		// Destruction is due 1 s after the current Time.time: still alive after 0.5 s, gone after
		// 1.1 s. b goes with a, since destroying a GameObject destroys its children.
		Global.WaiterDestroyer(a, 1f);
		Frame.Step(0.5f);
		Assert.False(a == null);
		Frame.Step(0.6f);
		Assert.True(a == null && b == null);
		
		// The object sinks 3 units a second, from y 10 to 7 to 4, and is not yet destroyed at 2 s
		// but is by 3.1 s.
		root.transform.position = new Vector3(1, 10, 2);
		Global.AnimationDeathWaiterDestroyer(root, 2f);
		Frame.Step(1f);
		Assert.Equal(7f, root.transform.position.y);
		Frame.Step(1f);
		Assert.Equal(4f, root.transform.position.y);
		Assert.False(root == null);
		Frame.Step(1.1f);
		Assert.True(root == null);
	}

	[Fact]
	public void SecondsAsDaysHoursMinutesSeconds()
	{
		// 3725 s is 1 h 2 min 5 s, shown as three fields; 90061 s is 1 day 1 h 1 min 1 s, shown as
		// four; the last flag gives a two-field form.
		Assert.Equal("01:02:05", Global.seconds2DHMS(3725, ":", false));
		Assert.Equal("01:01:01:01", Global.seconds2DHMS(90061, ":", false));
		Assert.Equal("01-01", Global.seconds2DHMS(90061, "-", true));
	}

	[Fact]
	public void TableHelpers()
	{
		Hashtable inner = new Hashtable();
		Hashtable h = new Hashtable() { { "a", "1" }, { "n", inner } };
		Assert.Equal(2, Global.getHashLength(h));
		
		// The clone is shallow: changing its own key leaves h alone, but the nested table is the
		// same object.
		Hashtable copy = Global.cloneHashtable(h);
		copy["a"] = "2";
		Assert.Equal("1", h["a"]);
		Assert.Same(inner, copy["n"]);
		
		// Entries of the second table overwrite same keys in h and add new ones.
		Global.concatHashtable(h, new Hashtable() { { "a", "3" }, { "b", "4" } });
		Assert.Equal("3", h["a"]);
		Assert.Equal("4", h["b"]);
	}

	[Fact]
	public void JsonWritesAndReadsObjects()
	{
		Hashtable h = new Hashtable() { { "k", "v" } };
		// Compact JSON with no spaces; sjplus output read back by sjread gives an Array of one
		// table.
		Assert.Equal("{\"k\":\"v\"}", Global.sj(h));
		Array back = Global.sjread(Global.sjplus(h));
		Assert.Equal(1, back.length);
		Assert.Equal("v", (back[0] as Hashtable)["k"]);
		
		// A nested object closes first and comes out as its own table.
		Array nested = Global.sjread("[{\"a\":{\"b\":\"1\"},\"c\":\"2\"}]");
		Assert.Equal(2, nested.length);
		// The outer table keeps only "c" and has no "a" entry; the inner table is element 0.
		Assert.Null((nested[0] as Hashtable)["a"]);
		Assert.Equal("1", (nested[0] as Hashtable)["b"]);
		Assert.Equal("2", (nested[1] as Hashtable)["c"]);
	}

	[Fact]
	public void LevelNumberEncodesAndDecodes()
	{
		// 5 encodes to 64 and decodes back, and 54 decodes to 4.
		Assert.Equal(64, Global._cryptLevel(5));
		Assert.Equal(5, Global._uncryptLevel(Global._cryptLevel(5)));
		Assert.Equal(4, Global._uncryptLevel(54));
	}

	[Fact]
	public void SignaturesAreMd5ForThisDeviceAndKeptByKey()
	{
		// The expected value is recomputed from the key, the value and deviceUniqueIdentifier,
		// which the stub derives from the machine and user names, so the expected string differs
		// from machine to machine.
		string expected = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes("goldab10" + SystemInfo.deviceUniqueIdentifier + "cd10"))).ToLowerInvariant();
		Assert.Equal(expected, Global._calculateSecuritySigning("gold", "10"));
		
		// Signing "gold" twice keeps only the latest, so the one for "10" is read back; a key
		// never signed gives an empty string.
		Global._generateSecuritySignings("gold", "20");
		Global._generateSecuritySignings("gold", "10");
		Assert.Equal(expected, Global._getSecuritySigning("gold"));
		Assert.Equal(string.Empty, Global._getSecuritySigning("never signed"));
	}
}
