/*
 * Holds the game's shared state as public static fields, plus static helpers that read and change
 * that state. Sound helpers create a "sound_2d" prefab from the gass bundle and send each new
 * object to globalBus with a group name, "globalsound_s" or "globalsound_m". The mute, volume and
 * fade helpers then walk _globalDestroyer_groups under those same names, so gass and globalBus
 * must be assigned before any play call. Other helpers convert world positions to grid rows and
 * cells, and scale damage from spell and drummer flags. The rest draw IMGUI labels and cached
 * styles, write and read flat JSON through LitJson, and keep per-device signatures in
 * _security_hash.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class Global
{
	[System.NonSerialized]
	public static bool isAndroidBuild;
	[System.NonSerialized]
	public static bool isIPhoneBuild;
	[System.NonSerialized]
	public static bool isGameDesignerBuild = false;
	[System.NonSerialized]
	public static bool isGameDesignerBuildButWithLevelSave = true;
	[System.NonSerialized]
	public static bool isEditorRunning = true;
	/// <summary>
	/// File name for the level save; kept apart from the options file, which _saveGlobalOptions
	/// writes to "config.ut".
	/// </summary>
	[System.NonSerialized]
	public static string _globalLevelSaveFileName = "sl.ini";
	[System.NonSerialized]
	public static string _globalSplashScreenImagesFileName = "splashimages.cfg";
	[System.NonSerialized]
	public static float _imageSplashChangeTime = 2f;
	[System.NonSerialized]
	public static string _globalSplashScreenVideoFileName = "splashvideo.cfg";
	[System.NonSerialized]
	public static bool _letStartWithComics = true;
	/// <summary>
	/// One-character strings, including newline, carriage return and space, along with punctuation
	/// and other symbols, held in a UnityScript Array rather than a char set.
	/// </summary>
	[System.NonSerialized]
	public static Array _symbols = new Array(new object[] { "\n", "\r", " ", "|", "/", "?", "\\", "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", ";", ",", "±", "_", "+", "=", "}", "{", "\"", ":", ">", "<", "§", "~", "`", "'", "]", "[", "-", ".", "№" });
	[System.NonSerialized]
	public static string _selectedProfileName = string.Empty;
	[System.NonSerialized]
	public static string _selectedProfileName_Copy = string.Empty;
	/// <summary>
	/// Index of the selected profile stored as text. _isProfileExistsWithTheSameName_for_rename
	/// passes it to int.Parse, so it must hold digits whenever that check runs.
	/// </summary>
	[System.NonSerialized]
	public static string _selectedProfileNum = string.Empty;
	[System.NonSerialized]
	public static string _selectedProfileNumLoaded = string.Empty;
	/// <summary>
	/// Profile records, each a Hashtable read through its "name" key by both same-name checks; the
	/// position in this array is the index compared with _selectedProfileNum.
	/// </summary>
	[System.NonSerialized]
	public static Array _profiles = new Array();
	[System.NonSerialized]
	public static string _profile_create_or_rename = string.Empty;
	[System.NonSerialized]
	public static bool _pauseAllWaves;
	[System.NonSerialized]
	public static float _mouseX_pos_for_library_slide_off;
	[System.NonSerialized]
	public static Hashtable _system_cardsnum = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _system_cardsnum_str = new Hashtable();
	/// <summary>
	/// Saved copies of the two volumes, taken by the quieting call and put back by its _OFF
	/// partner; _playUI also reads the sound copy for the big-wave cue.
	/// </summary>
	[System.NonSerialized]
	public static int _options_music_volume_orig;
	[System.NonSerialized]
	public static int _options_sound_volume_orig;
	/// <summary>
	/// Music and sound volumes as percentages; every helper divides them by 100 before giving them
	/// to an AudioSource, so 100 maps to full volume 1.0.
	/// </summary>
	[System.NonSerialized]
	public static int _options_music_volume;
	[System.NonSerialized]
	public static int _options_sound_volume;
	[System.NonSerialized]
	public static bool _options_is_fullscreen;
	[System.NonSerialized]
	public static bool _options_is_gamecursor = true;
	[System.NonSerialized]
	public static bool _isGameFinished;
	[System.NonSerialized]
	public static Array _missionProgress = new Array();
	[System.NonSerialized]
	public static string _selectedCardName = string.Empty;
	[System.NonSerialized]
	public static bool _isTutorial_hasUsedSpell;
	[System.NonSerialized]
	public static bool _isTutorial_hasUsedTrap;
	[System.NonSerialized]
	public static bool _isTutorial_hasUsedWall;
	[System.NonSerialized]
	public static bool _isTutorial_hasUsedBreak;
	[System.NonSerialized]
	public static bool _isTutorial_hasUsedFlagHugeWave;
	[System.NonSerialized]
	public static bool _isTutorial_hasDroppedEmerald;
	[System.NonSerialized]
	public static bool _isTutorial_hasDroppedEmerald_helper;
	[System.NonSerialized]
	public static bool _isTutorial_hasExplodedEmerald;
	[System.NonSerialized]
	public static bool _isTutorial_woodsoldier_stop;
	[System.NonSerialized]
	public static bool _isTutorialShowing;
	[System.NonSerialized]
	public static bool _isTutorialTimerAutoNextByTimer;
	[System.NonSerialized]
	public static float _isTutorialTimer = 0f;
	[System.NonSerialized]
	public static float _isTutorialTimerCount = 5f;
	[System.NonSerialized]
	public static bool _isTutorialTimerEnd;
	[System.NonSerialized]
	public static bool _isTutorialBuildHasSet;
	[System.NonSerialized]
	public static bool _isTutorialManaHasTaken;
	[System.NonSerialized]
	public static bool _isTutorialManaHasTakenForCheck;
	[System.NonSerialized]
	public static string _GAME_CURSOR = "select";
	[System.NonSerialized]
	public static bool _isSoundOn = true;
	[System.NonSerialized]
	public static bool _isMusicOn = true;
	[System.NonSerialized]
	public static AudioSource _globalmapambient;
	[System.NonSerialized]
	public static float _creditRotatorY;
	[System.NonSerialized]
	public static bool _is_CreditRotating;
	/// <summary>
	/// Starting pixel positions of the options sliders; all three begin at 184.
	/// </summary>
	[System.NonSerialized]
	public static int _mouseX_pos_for_music_slide = 184;
	[System.NonSerialized]
	public static int _mouseX_pos_for_sound_slide = 184;
	[System.NonSerialized]
	public static int _mouseX_pos_for_music_slide_off = 184;
	[System.NonSerialized]
	public static Array _briefingDescriptionArray = new Array();
	[System.NonSerialized]
	public static int _briefingDescriptionArrayIndex;
	[System.NonSerialized]
	public static string _briefingDescription_TEXT = string.Empty;
	[System.NonSerialized]
	public static string _briefingDescription_CHARIMG = string.Empty;
	[System.NonSerialized]
	public static bool _isCheetManaDisabled = true;
	[System.NonSerialized]
	public static bool _isCheetCooldownDisabled = true;
	[System.NonSerialized]
	public static int _deck_offset_x;
	[System.NonSerialized]
	public static int _deck_offset_y;
	[System.NonSerialized]
	public static int _library_deck_offset_x;
	[System.NonSerialized]
	public static int _library_deck_offset_y;
	[System.NonSerialized]
	public static float _library_deck_height = 1f;
	[System.NonSerialized]
	public static string _library_selected_cardname = string.Empty;
	[System.NonSerialized]
	public static string _library_selected_icon = string.Empty;
	[System.NonSerialized]
	public static string _library_selected_name = string.Empty;
	[System.NonSerialized]
	public static string _library_selected_desc = string.Empty;
	[System.NonSerialized]
	public static string _library_selected_mana = string.Empty;
	[System.NonSerialized]
	public static bool _isGenerateDeckRuned;
	[System.NonSerialized]
	public static int _mobile_width_battledeck;
	[System.NonSerialized]
	public static bool _isGlobalMapRuned;
	[System.NonSerialized]
	public static int _jackpumpkinhead_numberattack_config;
	[System.NonSerialized]
	public static float _jackpumpkinhead_pauseOutMin_config;
	[System.NonSerialized]
	public static float _jackpumpkinhead_pauseOutMax_config;
	[System.NonSerialized]
	public static float _kinggnome_pauseOutMin_config;
	[System.NonSerialized]
	public static float _kinggnome_pauseOutMax_config;
	[System.NonSerialized]
	public static string _kinggnome_mobsrandom_config = string.Empty;
	[System.NonSerialized]
	public static float _kinggnome_tankdestroypercent_config;
	[System.NonSerialized]
	public static float _coordsArrowX;
	[System.NonSerialized]
	public static float _coordsArrowY;
	[System.NonSerialized]
	public static float _offsetArrowAnimY;
	[System.NonSerialized]
	public static bool _offsetArrowAnimY_up;
	/// <summary>
	/// Seconds to wait before a wave starts when no configured value replaces it; the name suggests
	/// a config file overwrites it.
	/// </summary>
	[System.NonSerialized]
	public static float _system_pausebeforestartwave_from_config = 20f;
	[System.NonSerialized]
	public static bool _isIphoneTouchHasClicked;
	[System.NonSerialized]
	public static bool _isIphoneTouchCanClick;
	[System.NonSerialized]
	public static float _offset_shell_charge = 4f;
	[System.NonSerialized]
	public static Hashtable _battleEmptyEnemy = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _emeraldsSteps = new Hashtable();
	[System.NonSerialized]
	public static float _someManaHasClickedTime;
	[System.NonSerialized]
	public static float _letNotLooseBattleTime;
	[System.NonSerialized]
	public static Array _flagsWaves = new Array();
	[System.NonSerialized]
	public static float _managenerator_manabubble_hidetime = 5f;
	[System.NonSerialized]
	public static Hashtable _configSPELLS = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _configBUILDS = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _configNPCS = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _configCOOLDOWNS = new Hashtable();
	[NonSerialized]
	public static Hashtable _configGlobalMap = new Hashtable();
	[System.NonSerialized]
	public static Array _configGlobalMapArr = new Array();
	[System.NonSerialized]
	public static int _global_map_offset_x;
	[System.NonSerialized]
	public static int _global_map_offset_y;
	[System.NonSerialized]
	public static int shopPAGE;
	[System.NonSerialized]
	public static int shopTOTALPAGE;
	/// <summary>
	/// Maps numeric codes, stored as strings "0" to "7", to formation names, so text read from
	/// level data can be looked up without parsing.
	/// </summary>
	[System.NonSerialized]
	public static Hashtable _mapFormation = new Hashtable() { { "0", "simple" }, { "1", "suicide" }, { "2", "1_random_wave" }, { "3", "2_random_wave" }, { "4", "3_random_wave" }, { "5", "2_near_wave" }, { "6", "3_near_wave" }, { "7", "full_random_except_suicide" } };
	[System.NonSerialized]
	public static Hashtable _mapSomething = new Hashtable();
	/// <summary>
	/// Fixed display order of card ids for the library. The ids match the keys of
	/// _fullCardsMapForLibrary, which as a Hashtable has no order of its own.
	/// </summary>
	[System.NonSerialized]
	public static Array _fullCardsMapForLibraryArrayOrder = new Array(new object[] { "managenerator", "lodgemunchkins", "towermunchkins", "icetowermunchkins", "balista", "catapult", "flamethrower", "forpost", "multiarrow", "startower", "spellflashing", "spellfreezing", "spellpoisonouscloud", "spellmadness", "spellfireball", "spellfirewall", "spellarmageddon", "spellmagicalbarrier", "spellcalltoarms", "paling", "bomb", "mine", "poppylawn", "scaredowl", "spike", "simplewall", "superwall", "kustarium", "woodsoldier", "woodcapral", "wooddrummer", "woodgeneral", "sabertoothedtiger", "froggnome", "ozmonkey", "dwarf", "dreven", "mushroom", "jackpumpkinhead", "kinggnome" });
	/// <summary>
	/// First card to select when each library tab opens; the keys are the same tab ids as in
	/// _libraryTabs.
	/// </summary>
	[System.NonSerialized]
	public static Hashtable _firstSelectorForLibrarySlots = new Hashtable() { { "towers", "managenerator" }, { "enemies", "woodsoldier" }, { "spells", "spellflashing" }, { "traps", "bomb" }, { "gains", "paling" } };
	[System.NonSerialized]
	public static Array _noticeCardsAndMobs = new Array();
	[System.NonSerialized]
	public static string _currentNoticeCardOrMob_cname = string.Empty;
	[System.NonSerialized]
	public static string _currentNoticeCardOrMob_name = string.Empty;
	[System.NonSerialized]
	public static string _currentNoticeCardOrMob_desc = string.Empty;
	[System.NonSerialized]
	public static string _currentNoticeCardOrMob_manacost = string.Empty;
	[System.NonSerialized]
	public static string _currentNoticeCardOrMob_iconame = string.Empty;
	[System.NonSerialized]
	public static bool _currentNoticeCardOrMob_is_mob;
	[System.NonSerialized]
	public static Array _randomPaidCards = new Array();
	[System.NonSerialized]
	public static Array _forRandomAllPaidCards = new Array();
	/// <summary>
	/// Library data per card id. Each entry holds manacost, a German display name and description,
	/// libtype (one of the _libraryTabs ids) and ptype, which is either "free" or "paid".
	/// </summary>
	[System.NonSerialized]
	public static Hashtable _fullCardsMapForLibrary = new Hashtable() { { "managenerator", new Hashtable() { { "manacost", "0" }, { "name", "Manabrunnen" }, { "desc", "Ein magischer Brunnen, der Mana produziert." }, { "libtype", "towers" }, { "ptype", "free" } } }, { "startower", new Hashtable() { { "manacost", "0" }, { "name", "Sternenturm" }, { "desc", "Ein magischer Turm, der Gegner in fünf Richtungen trifft." }, { "libtype", "towers" }, { "ptype", "free" } } }, { "lodgemunchkins", new Hashtable() { { "manacost", "0" }, { "name", "Munchkinturm" }, { "desc", "Ein Wehrturm, der jeweils einen Feuerball abfeuert." }, { "libtype", "towers" }, { "ptype", "free" } } }, { "towermunchkins", new Hashtable() { { "manacost", "0" }, { "name", "Munchkinturm" }, { "desc", "Ein ausgebauter Wehrturm, der zwei Feuerbälle gleichzeitig abfeuert." }, { "libtype", "towers" }, { "ptype", "free" } } }, { "flamethrower", new Hashtable() { { "manacost", "0" }, { "name", "Winkieflammenwerfer" }, { "desc", "Entzündet Gegner mit einem verheerenden Feuerstrahl." }, { "libtype", "towers" }, { "ptype", "free" } } }, { "forpost", new Hashtable() { { "manacost", "0" }, { "name", "Smaragdvorposten" }, { "desc", "Ein geschütztes Gebäude, dass auf Gegner davor und dahinter feuert." }, { "libtype", "towers" }, { "ptype", "free" } } }, { "icetowermunchkins", new Hashtable() { { "manacost", "0" }, { "name", "Eisturm" }, { "desc", "Ein Wehrturm, der Eiszapfen abfeuert, die Gegnern schaden und verlangsamen." }, { "libtype", "towers" }, { "ptype", "free" } } }, { "balista", new Hashtable() { { "manacost", "0" }, { "name", "Winkiearmbrust" }, { "desc", "Trifft Gegner auf dem Boden und in der Luft." }, { "libtype", "towers" }, { "ptype", "free" } } }, { "catapult", new Hashtable() { { "manacost", "0" }, { "name", "Winkiekatapult" }, { "desc", "Tötet alle Gegner auf dem Schlachtfeld." }, { "libtype", "towers" }, { "ptype", "paid" } } }, { "multiarrow", new Hashtable() { { "manacost", "0" }, { "name", "Mehrfacharmbrust" }, { "desc", "Eine Armbrust die Gegner auf drei Reihen gleichzeitig - sowohl auf dem Boden als auch in der Luft - trifft." }, { "libtype", "towers" }, { "ptype", "paid" } } }, { "spike", new Hashtable() { { "manacost", "0" }, { "name", "Speere" }, { "desc", "Speere schießen aus dem Boden. Sie wirken nicht gegen Baumsoldaten und Endgegner." }, { "libtype", "traps" }, { "ptype", "free" } } }, { "mine", new Hashtable() { { "manacost", "0" }, { "name", "Mine" }, { "desc", "Verursacht gewaltigen Schaden, wenn ein Gegner darauf tritt. Benötigt eine Weile, bis sie scharf ist." }, { "libtype", "traps" }, { "ptype", "free" } } }, { "scaredowl", new Hashtable() { { "manacost", "0" }, { "name", "Angstfalle" }, { "desc", "Versetzt deine Gegner in Angst und Schrecken. Beinahe jeder Gegner wird beim Anblick dieser Falle die Spur wechseln." }, { "libtype", "traps" }, { "ptype", "free" } } }, { "bomb", new Hashtable() { { "manacost", "0" }, { "name", "Bombe" }, { "desc", "Tötet beinahe jeden Gegner in mehreren angrenzenden Feldern." }, { "libtype", "traps" }, { "ptype", "free" } } }, { "simplewall", new Hashtable() { { "manacost", "0" }, { "name", "Wall" }, { "desc", "Ein solides Hindernis, das all jene Gegner aufhält, die nicht springen können." }, { "libtype", "traps" }, { "ptype", "free" } } }, { "superwall", new Hashtable() { { "manacost", "0" }, { "name", "Hoher Wall" }, { "desc", "Kein Gegner überspringt diesen haushohen Steinwall." }, { "libtype", "traps" }, { "ptype", "free" } } }, { "kustarium", new Hashtable() { { "manacost", "0" }, { "name", "Buschfalle" }, { "desc", "Dieser wilde Jäger fängt alles, was sich bewegt." }, { "libtype", "traps" }, { "ptype", "paid" } } }, { "poppylawn", new Hashtable() { { "manacost", "0" }, { "name", "Mohnfeld" }, { "desc", "Gegner, die den Duft des Mohnfeldes einatmen, fallen kurzzeitig in Schlaf." }, { "libtype", "traps" }, { "ptype", "paid" } } }, { "spellpoisonouscloud", new Hashtable() { { "manacost", "0" }, { "name", "Giftige Wolke" }, { "desc", "Vergiftet alle Gegner, die sie betreten." }, { "libtype", "spells" }, { "ptype", "free" } } }, { "spellfireball", new Hashtable() { { "manacost", "0" }, { "name", "Feuerball" }, { "desc", "Trifft Gegner auf vier Feldern und verursacht massiven Schaden." }, { "libtype", "spells" }, { "ptype", "free" } } }, { "spellflashing", new Hashtable() { { "manacost", "0" }, { "name", "Blitz" }, { "desc", "Trifft jeden Gegner auf einem einzelnen Feld." }, { "libtype", "spells" }, { "ptype", "free" } } }, { "spellfreezing", new Hashtable() { { "manacost", "0" }, { "name", "Blizzard" }, { "desc", "Friert für kurze Zeit alle Gegner auf seinem Weg ein." }, { "libtype", "spells" }, { "ptype", "free" } } }, { "spellmadness", new Hashtable() { { "manacost", "0" }, { "name", "Wahnsinn" }, { "desc", "Lässt einen Gegner deiner Wahl seine Kameraden angreifen." }, { "libtype", "spells" }, { "ptype", "free" } } }, { "spellfirewall", new Hashtable() { { "manacost", "0" }, { "name", "Feuerwand" }, { "desc", "Zündet alle Gegner auf ihrem Weg an." }, { "libtype", "spells" }, { "ptype", "free" } } }, { "spellarmageddon", new Hashtable() { { "manacost", "0" }, { "name", "Armageddon" }, { "desc", "Spuckt feurige Meteoriten aus, die jedem Gegner tödlichen Schaden zufügen." }, { "libtype", "spells" }, { "ptype", "paid" } } }, { "spellcalltoarms", new Hashtable() { { "manacost", "0" }, { "name", "Ruf zu den Waffen" }, { "desc", "Erhöht für kurze Zeit den Schaden, den all deine Türme verursachen." }, { "libtype", "spells" }, { "ptype", "paid" } } }, { "spellmagicalbarrier", new Hashtable() { { "manacost", "0" }, { "name", "Magischer Wall" }, { "desc", "Erschafft für kurze Zeit eine Barriere um deine Türme, die diese verstärkt." }, { "libtype", "spells" }, { "ptype", "paid" } } }, { "paling", new Hashtable() { { "manacost", "0" }, { "name", "Zaun" }, { "desc", "Errichtet einen Zaun um einen Turm und befestigt ihn so." }, { "libtype", "gains" }, { "ptype", "free" } } }, { "woodsoldier", new Hashtable() { { "manacost", "0" }, { "name", "Holzsoldat" }, { "desc", "Der Holzsoldat ist die Standardeinheit der Armee des Zwergenkönigs. Baue Türme, um sie auszuschalten." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "woodcapral", new Hashtable() { { "manacost", "0" }, { "name", "Holzkorporal" }, { "desc", "Dieser mutige und dickköpfige Holzsoldat läuft immer weiter - selbst wenn ihm ein Körperteil fehlt." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "wooddrummer", new Hashtable() { { "manacost", "0" }, { "name", "Hölzerner Trommler" }, { "desc", "Der Trommler treibt die Gegner auf dem Schlachtfeld an." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "woodgeneral", new Hashtable() { { "manacost", "0" }, { "name", "Holzgeneral" }, { "desc", "Dieser starke und gefährliche Gegner kämpft selbst noch ohne Kopf." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "sabertoothedtiger", new Hashtable() { { "manacost", "0" }, { "name", "Säbelzahntiger" }, { "desc", "Dieses gefährlich Raubtier kann über jedes Hindernis springen - ausgenommen hohe Wälle." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "froggnome", new Hashtable() { { "manacost", "0" }, { "name", "Froschreiter" }, { "desc", "Dieser Winkie kann auf einem riesigen Frosch reiten. Und er kann über alle Hindernisse springen - außer über hohe Wälle." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "ozmonkey", new Hashtable() { { "manacost", "0" }, { "name", "Geflügelter Affe" }, { "desc", "Dieser heimtückische geflügelte Affe stiehlt deine Gebäude. Armbrüste sind sein Schrecken." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "dwarf", new Hashtable() { { "manacost", "0" }, { "name", "Zwerg" }, { "desc", "Dieser Gegner gräbt Tunnel und greift von hinten an. Bekämpfe sie mit Smaragdvorposten." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "dreven", new Hashtable() { { "manacost", "0" }, { "name", "Baumsoldat" }, { "desc", "Der Baumsoldat ruft lebende Pilze zu Hilfe. Wenn er verwundet ist, zerstört er jedes Hindernis auf seinem Weg. Besiege ihn mit Hilfe von Magie." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "mushroom", new Hashtable() { { "manacost", "0" }, { "name", "Lebender Pilz" }, { "desc", "Baumsoldaten rufen lebende Pilze zu Hilfe. Verwende Zaubersprüche mit großem Radius, um sie zu besiegen." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "jackpumpkinhead", new Hashtable() { { "manacost", "0" }, { "name", "Jack Kürbiskopf" }, { "desc", "Jack war eine gewöhnliche Vogelscheuche. Aber dunkle Magie verwandelte ihn in den stärksten Krieger des Zwergenkönigs. Jack wirft mit explosiven Kürbissen auf Türme." }, { "libtype", "enemies" }, { "ptype", "free" } } }, { "kinggnome", new Hashtable() { { "manacost", "0" }, { "name", "Zwergenkönig" }, { "desc", "Der Herr der Unterwelt reitet auf einem Roboter, der sich durch alles hindurchbohren kann. Er ist der gefährlichste Gegner von Oz!" }, { "libtype", "enemies" }, { "ptype", "free" } } } };
	[System.NonSerialized]
	public static Hashtable _fullCardsPackMapForShop = new Hashtable();
	/// <summary>
	/// Shop data per card id. pricecollect and pricereal hold the names of price keys, not numbers.
	/// cardlabel repeats the entry's own key, and type is a library tab id. Enemy cards have no
	/// entry here.
	/// </summary>
	[System.NonSerialized]
	public static Hashtable _fullCardsMap = new Hashtable() { { "spike", new Hashtable() { { "avaible", "1" }, { "pricecollect", "buscollprice" }, { "pricereal", "busrealprice" }, { "cardlabel", "spike" }, { "descr", "Speere" }, { "type", "traps" } } }, { "managenerator", new Hashtable() { { "avaible", "1" }, { "pricecollect", "manasourcecollprice" }, { "pricereal", "manasourcerealprice" }, { "cardlabel", "managenerator" }, { "descr", "Manabrunnen" }, { "type", "towers" } } }, { "spellarmageddon", new Hashtable() { { "avaible", "1" }, { "pricecollect", "armageddoncollprice" }, { "pricereal", "armageddonrealprice" }, { "cardlabel", "spellarmageddon" }, { "descr", "Armageddon" }, { "type", "spells" } } }, { "catapult", new Hashtable() { { "avaible", "1" }, { "pricecollect", "catapultwinkiescollprice" }, { "pricereal", "catapultwinkiesrealprice" }, { "cardlabel", "catapult" }, { "descr", "Winkiekatapult" }, { "type", "towers" } } }, { "spellpoisonouscloud", new Hashtable() { { "avaible", "1" }, { "pricecollect", "poisoncloudcollprice" }, { "pricereal", "poisoncloudrealprice" }, { "cardlabel", "spellpoisonouscloud" }, { "descr", "Giftige Wolke" }, { "type", "spells" } } }, { "spellfireball", new Hashtable() { { "avaible", "1" }, { "pricecollect", "fireballcollprice" }, { "pricereal", "fireballrealprice" }, { "cardlabel", "spellfireball" }, { "descr", "Feuerball" }, { "type", "spells" } } }, { "spellmagicalbarrier", new Hashtable() { { "avaible", "1" }, { "pricecollect", "magicalbarriercollprice" }, { "pricereal", "magicalbarrierrealprice" }, { "cardlabel", "spellmagicalbarrier" }, { "descr", "Magischer Wall" }, { "type", "spells" } } }, { "spellcalltoarms", new Hashtable() { { "avaible", "1" }, { "pricecollect", "calltoarmscollprice" }, { "pricereal", "calltoarmsrealprice" }, { "cardlabel", "spellcalltoarms" }, { "descr", "Ruf zu den Waffen" }, { "type", "spells" } } }, { "spellflashing", new Hashtable() { { "avaible", "1" }, { "pricecollect", "lightningcollprice" }, { "pricereal", "lightningrealprice" }, { "cardlabel", "spellflashing" }, { "descr", "Blitz" }, { "type", "spells" } } }, { "mine", new Hashtable() { { "avaible", "1" }, { "pricecollect", "minecollprice" }, { "pricereal", "minerealprice" }, { "cardlabel", "mine" }, { "descr", "Mine" }, { "type", "traps" } } }, { "scaredowl", new Hashtable() { { "avaible", "1" }, { "pricecollect", "trapoffearcollprice" }, { "pricereal", "trapoffearrealprice" }, { "cardlabel", "scaredowl" }, { "descr", "Angstfalle" }, { "type", "traps" } } }, { "multiarrow", new Hashtable() { { "avaible", "1" }, { "pricecollect", "lotofarrowscollprice" }, { "pricereal", "lotofarrowsrealprice" }, { "cardlabel", "multiarrow" }, { "descr", "Mehrfacharmbrust" }, { "type", "towers" } } }, { "spellfreezing", new Hashtable() { { "avaible", "1" }, { "pricecollect", "frostcollprice" }, { "pricereal", "frostrealprice" }, { "cardlabel", "spellfreezing" }, { "descr", "Blizzard" }, { "type", "spells" } } }, { "paling", new Hashtable() { { "avaible", "1" }, { "pricecollect", "palisadecollprice" }, { "pricereal", "palisaderealprice" }, { "cardlabel", "paling" }, { "descr", "Zaun" }, { "type", "gains" } } }, { "kustarium", new Hashtable() { { "avaible", "1" }, { "pricecollect", "bushcollprice" }, { "pricereal", "bushrealprice" }, { "cardlabel", "kustarium" }, { "descr", "Buschfalle" }, { "type", "traps" } } }, { "spellmadness", new Hashtable() { { "avaible", "1" }, { "pricecollect", "follycollprice" }, { "pricereal", "follyrealprice" }, { "cardlabel", "spellmadness" }, { "descr", "Wahnsinn" }, { "type", "spells" } } }, { "startower", new Hashtable() { { "avaible", "1" }, { "pricecollect", "startowercollprice" }, { "pricereal", "startowerrealprice" }, { "cardlabel", "startower" }, { "descr", "Sternenturm" }, { "type", "towers" } } }, { "spellfirewall", new Hashtable() { { "avaible", "1" }, { "pricecollect", "firewallcollprice" }, { "pricereal", "firewallrealprice" }, { "cardlabel", "spellfirewall" }, { "descr", "Feuerwand" }, { "type", "spells" } } }, { "poppylawn", new Hashtable() { { "avaible", "1" }, { "pricecollect", "poppylawncollprice" }, { "pricereal", "poppylawnrealprice" }, { "cardlabel", "poppylawn" }, { "descr", "Mohnfeld" }, { "type", "traps" } } }, { "simplewall", new Hashtable() { { "avaible", "1" }, { "pricecollect", "wallcollprice" }, { "pricereal", "wallrealprice" }, { "cardlabel", "simplewall" }, { "descr", "Wall" }, { "type", "traps" } } }, { "superwall", new Hashtable() { { "avaible", "1" }, { "pricecollect", "covercollprice" }, { "pricereal", "coverrealprice" }, { "cardlabel", "superwall" }, { "descr", "Hoher Wall" }, { "type", "traps" } } }, { "towermunchkins", new Hashtable() { { "avaible", "1" }, { "pricecollect", "towermunchkinscollprice" }, { "pricereal", "towermunchkinsrealprice" }, { "cardlabel", "towermunchkins" }, { "descr", "Munchkinturm" }, { "type", "towers" } } }, { "lodgemunchkins", new Hashtable() { { "avaible", "1" }, { "pricecollect", "lodgemunchkinscollprice" }, { "pricereal", "lodgemunchkinsrealprice" }, { "cardlabel", "lodgemunchkins" }, { "descr", "Munchkinturm" }, { "type", "towers" } } }, { "flamethrower", new Hashtable() { { "avaible", "1" }, { "pricecollect", "flamethrowerwinkiescollprice" }, { "pricereal", "flamethrowerwinkiesrealprice" }, { "cardlabel", "flamethrower" }, { "descr", "Winkieflammenwerfer" }, { "type", "towers" } } }, { "bomb", new Hashtable() { { "avaible", "1" }, { "pricecollect", "bombcollprice" }, { "pricereal", "bombrealprice" }, { "cardlabel", "bomb" }, { "descr", "Bombe" }, { "type", "traps" } } }, { "forpost", new Hashtable() { { "avaible", "1" }, { "pricecollect", "emeraldoutpostcollprice" }, { "pricereal", "emeraldoutpostrealprice" }, { "cardlabel", "forpost" }, { "descr", "Smaragdvorposten" }, { "type", "towers" } } }, { "icetowermunchkins", new Hashtable() { { "avaible", "1" }, { "pricecollect", "frozentowercollprice" }, { "pricereal", "frozentowerrealprice" }, { "cardlabel", "icetowermunchkins" }, { "descr", "Eisturm" }, { "type", "towers" } } }, { "balista", new Hashtable() { { "avaible", "1" }, { "pricecollect", "bowwinkiescollprice" }, { "pricereal", "bowwinkiesrealprice" }, { "cardlabel", "balista" }, { "descr", "Winkiearmbrust" }, { "type", "towers" } } } };
	[System.NonSerialized]
	public static int _systemSLOTS = 10;
	[System.NonSerialized]
	public static int mapRows = 0;
	[System.NonSerialized]
	public static Hashtable _gameLevels = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _battleRightDeck = new Hashtable();
	[System.NonSerialized]
	public static int _userLevel;
	[System.NonSerialized]
	public static int _userCurrentLevel;
	[System.NonSerialized]
	public static WWW downloadBattleField;
	[System.NonSerialized]
	public static bool isDownloadBattleField;
	[System.NonSerialized]
	public static int battleLastRandomRow = -1;
	[System.NonSerialized]
	public static Array _commonSpellMagicbarrierEffs = new Array();
	[System.NonSerialized]
	public static Array _commonSpellCalltoarmsEffs = new Array();
	[System.NonSerialized]
	public static bool _isSpellMagicbarrier;
	[System.NonSerialized]
	public static bool _isSpellCalltoarms;
	/// <summary>
	/// Percent of incoming damage removed while _isSpellMagicbarrier is set;
	/// absorbDamageForSpellMagicBarrier reads it.
	/// </summary>
	[System.NonSerialized]
	public static float _absorbDamagePercent_spellmagicbarrier;
	/// <summary>
	/// Percent added to tower damage while _isSpellCalltoarms is set;
	/// increaseDamageForSpellCallToArms reads it.
	/// </summary>
	[System.NonSerialized]
	public static float _increaseDamagePercent_spellcalltoarms;
	[System.NonSerialized]
	public static Hashtable _fireball_craters = new Hashtable();
	[System.NonSerialized]
	public static float _icetower_durationslowage = 5f;
	[System.NonSerialized]
	public static float _icetower_percentslowage = 30f;
	/// <summary>
	/// Percent bonus that addDamageBonusFromDrummer applies once whenever _drummersLive is
	/// non-empty, however many drummers it lists.
	/// </summary>
	[System.NonSerialized]
	public static float _drummerDamagePercentBonus = 20f;
	/// <summary>
	/// Only the length of this array is read in this file; any entry at all switches the drummer
	/// bonus on.
	/// </summary>
	[System.NonSerialized]
	public static Array _drummersLive = new Array();
	[System.NonSerialized]
	public static bool _isSpellFiredWithOffsetByRow;
	[System.NonSerialized]
	public static bool _isSpellFiredWithOffsetByCell;
	[System.NonSerialized]
	public static bool _isBattleMessageFadeOut;
	[System.NonSerialized]
	public static bool _isBattleMessageFadeIn;
	[System.NonSerialized]
	public static float _battleMessageFade = 1f;
	[System.NonSerialized]
	public static Hashtable _managenerator_manaproduct = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _battleEmeraldBotleHoverToons = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _battleCatapultHoverToons = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _battleEmeraldBotles = new Hashtable();
	[System.NonSerialized]
	public static bool _isCurrentSelectedCardCatapult;
	[System.NonSerialized]
	public static GameObject _currentSelectedCardCatapultGO;
	[System.NonSerialized]
	public static float _currentSelectedCardCatapultTime;
	[System.NonSerialized]
	public static float _currentSelectedCardCatapultOneTime;
	[System.NonSerialized]
	public static GameObject _currentSelectedCardCatapultCursorGO;
	[System.NonSerialized]
	public static bool _isCurrentSelectedCard;
	[System.NonSerialized]
	public static Hashtable _currentSelectedCardHashtable = new Hashtable();
	[System.NonSerialized]
	public static GameObject _currentSelectedCardCursorGO;
	[System.NonSerialized]
	public static GameObject _currentSelectedCardCursorTransparentGO;
	[System.NonSerialized]
	public static float _currentSelectedCardTime;
	[System.NonSerialized]
	public static bool _isMessageFinalWaveHasShowed;
	[System.NonSerialized]
	public static string _textureMsgTypeCurrent = "readystart";
	[System.NonSerialized]
	public static string _messageFaceBeforePause = "None";
	[System.NonSerialized]
	public static int _fadeDownCounterForLooseBattleGame;
	[System.NonSerialized]
	public static bool _isFadeDownCounterForLooseBattleGame;
	[System.NonSerialized]
	public static bool _isGameWasJustLoose;
	[System.NonSerialized]
	public static float _fadeDownCounterForLooseBattleGameTime;
	[System.NonSerialized]
	public static float _allWavesHasGoneTimer;
	[System.NonSerialized]
	public static bool _allWavesHasGone;
	[System.NonSerialized]
	public static Hashtable _battleEmeralds = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _towers = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _traps = new Hashtable();
	/// <summary>
	/// Pre-seeded with empty tables under keys "0" to "4", so code that looks up one of these keys
	/// always finds a Hashtable without checking first.
	/// </summary>
	[System.NonSerialized]
	public static Hashtable _mobs = new Hashtable() { { "0", new Hashtable() }, { "1", new Hashtable() }, { "2", new Hashtable() }, { "3", new Hashtable() }, { "4", new Hashtable() } };
	/// <summary>
	/// Current mana in battle; the _from_config twin below holds the starting amount, and both
	/// default to 25.
	/// </summary>
	[System.NonSerialized]
	public static int _system_manacount = 25;
	[System.NonSerialized]
	public static int _system_manacount_from_config = 25;
	[System.NonSerialized]
	public static int _currentOutGoingNpcsFromWaves;
	[System.NonSerialized]
	public static int _currentOutGoingNpcsFromWavesScreen;
	[System.NonSerialized]
	public static float _currentOutGoingNpcsFromWavesScreenTime;
	[System.NonSerialized]
	public static int _maxNpcsInWaves = 10;
	[System.NonSerialized]
	public static int _levelRatingStars_num = 1;
	[System.NonSerialized]
	public static Array _battleWaves = new Array();
	[System.NonSerialized]
	public static Array _battleDeckWithAllCards = new Array();
	[System.NonSerialized]
	public static Array _battleDeck = new Array();
	[System.NonSerialized]
	public static Hashtable _battleDeckHash = new Hashtable();
	[System.NonSerialized]
	public static float _battleDeckCooldownTime;
	[System.NonSerialized]
	public static bool _isPausedByInterface;
	[System.NonSerialized]
	public static bool _isBattleGoingRightNow;
	[System.NonSerialized]
	public static bool _isGameFocused = true;
	[System.NonSerialized]
	public static bool _isGamePaused;
	[System.NonSerialized]
	public static float _gameFocusLooseTime;
	[System.NonSerialized]
	public static bool _canWeCameraControll;
	[System.NonSerialized]
	public static Vector3 realmPos = new Vector3();
	/// <summary>
	/// Cache of GUIStyle by image name, filled by generate_CommonStyles. An entry keeps the size it
	/// was first built with.
	/// </summary>
	[System.NonSerialized]
	public static Hashtable _commonStyles_store = new Hashtable();
	[System.NonSerialized]
	public static int _progressComplicatedLoader;
	[System.NonSerialized]
	public static string _labelComplicatedLoader = string.Empty;
	/// <summary>
	/// Group name mapped to a collection whose DictionaryEntry values are GameObjects. The sound
	/// helpers enumerate the "globalsound_s" and "globalsound_m" groups and skip entries that have
	/// been destroyed.
	/// </summary>
	[System.NonSerialized]
	public static Hashtable _globalDestroyer = new Hashtable();
	[System.NonSerialized]
	public static Hashtable _globalDestroyer_groups = new Hashtable();
	/// <summary>
	/// Loaded asset bundles. gass supplies the sound prefab, audio clips and GUI textures that the
	/// helpers below load by name.
	/// </summary>
	[System.NonSerialized]
	public static AssetBundle gbattlescene;
	[System.NonSerialized]
	public static AssetBundle gmainscene;
	[System.NonSerialized]
	public static AssetBundle gass;
	/// <summary>
	/// Camera that UI sounds and music are parented to; while it is null, _playUI and _playMusic
	/// return without playing anything.
	/// </summary>
	[System.NonSerialized]
	public static GameObject _walkerCamera;
	[System.NonSerialized]
	public static bool isGameLoaded;
	/// <summary>
	/// Object that receives the c_DestroyController_command_ADD_to_GROUP messages. It must carry a
	/// c_DestroyController component, because the fade coroutines are started on that component.
	/// </summary>
	[System.NonSerialized]
	public static GameObject globalBus;
	[System.NonSerialized]
	public static Vector2 gmPos;
	[System.NonSerialized]
	public static Vector2 gmrPos;
	[System.NonSerialized]
	public static Vector2 ngmPos;
	[System.NonSerialized]
	public static bool lockInterface;
	[System.NonSerialized]
	public static Color guiCommonDisableFaceColor;
	[System.NonSerialized]
	public static Color guiWindowDisableFaceColor;
	[System.NonSerialized]
	public static Color guiMessageDisableFaceColor;
	[System.NonSerialized]
	public static bool lockCommonInterface;
	[System.NonSerialized]
	public static bool lockWindowInterface;
	[System.NonSerialized]
	public static bool lockMessageInterface;
	[System.NonSerialized]
	public static bool isGUICommonDisableFace;
	[System.NonSerialized]
	public static bool isGUIWindowDisableFace;
	[System.NonSerialized]
	public static bool isGUIMessageDisableFace;
	[System.NonSerialized]
	public static Hashtable _security_hash = new Hashtable();
	[System.NonSerialized]
	public static string _libraryTabsCurrent = "towers";
	/// <summary>
	/// Library tab ids in display order; _libraryTabsNames maps each id to its German caption.
	/// </summary>
	[System.NonSerialized]
	public static Array _libraryTabs = new Array(new object[] { "towers", "enemies", "spells", "traps", "gains" });
	[System.NonSerialized]
	public static Hashtable _libraryTabsNames = new Hashtable() { { "towers", "Türme" }, { "enemies", "Gegner" }, { "spells", "Magie" }, { "traps", "Fallen" }, { "gains", "Ausbauten" } };
	
	/// <summary>
	/// Same as _isProfileExistsWithTheSameName, but skips the profile at index _selectedProfileNum,
	/// so renaming a profile to its own current name is not reported as a clash. For example, with
	/// profiles [A, B] and selection "0", passing "A" returns false and passing "B" returns true.
	/// </summary>
	public static bool _isProfileExistsWithTheSameName_for_rename(string pname)
	{
		int index = 0;
		
		foreach (Hashtable h in _profiles)
		{
			// The index is parsed again on every pass, so an empty or non-numeric
			// _selectedProfileNum throws here as soon as there is at least one profile. With no
			// profiles the loop never runs.
			if ((int.Parse(_selectedProfileNum) != index) && object.Equals(h["name"], pname))
				return true;
		
			index++;
		}
		return false;
	}
	
	/// <summary>
	/// Returns true on the first profile whose "name" equals pname. object.Equals compares the
	/// strings by value and does not throw when a name is null.
	/// </summary>
	public static bool _isProfileExistsWithTheSameName(string pname)
	{
		foreach (Hashtable h in _profiles)
			if (object.Equals(h["name"], pname))
				return true;
		
		return false;
	}
	
	/// <summary>
	/// Writes one pipe-separated line: fullscreen flag, music volume, sound volume, cursor flag.
	/// For example, fullscreen on, volumes 80 and 60 and game cursor on give "1|80|60|1". The
	/// volumes come from the arguments, not from the static fields.
	/// </summary>
	public static void _saveGlobalOptions(int musicvolume, int soundvolume)
	{
		Persist.writeStringToFilePersistJust((_options_is_fullscreen ? "1" : "0") + "|" + musicvolume + "|" + soundvolume + "|" + (_options_is_gamecursor ? "1" : "0"), "config.ut");
	}
	
	/// <summary>
	/// Mutes every object in the sound group. _p_muteGameSound already mutes _globalmapambient for
	/// this group, so the ambient source must be assigned or this throws.
	/// </summary>
	public static void _game_OffSound()
	{
		_p_muteGameSound("globalsound_s", true);		
		_globalmapambient.mute = true;
	}
	
	public static void _game_OnSound()
	{
		_p_muteGameSound("globalsound_s", false);
		_globalmapambient.mute = false;
	}
	
	/// <summary>
	/// Music mute touches only the "globalsound_m" group; the ambient source counts as sound, not
	/// music.
	/// </summary>
	public static void _game_OffMusic()
	{
		_p_muteGameSound("globalsound_m", true);		
	}

	public static void _game_OnMusic()
	{	
		_p_muteGameSound("globalsound_m", false);		
	}
	
	/// <summary>
	/// Pushes the current sound percentage to the ambient source and every live sound object, so
	/// call it after changing _options_sound_volume.
	/// </summary>
	public static void _game_VolumeSound()
	{		
		_p_volumeGameSound("globalsound_s", _options_sound_volume / 100f);
	}
	
	public static void _game_VolumeMusic()
	{	
		_p_volumeGameSound("globalsound_m", _options_music_volume / 100f);
	}
	
	/// <summary>
	/// Saves both volumes and cuts them to a third, rounding down. For example, music 80 becomes
	/// floor(26.67) = 26. Calls must be paired with the _OFF method: a second call before it would
	/// save the already lowered values as the originals.
	/// </summary>
	public static void _game_makeAllSoundAndMusicSomeQuietForBigWaveSoundAndReturnItAgain()
	{
		_options_music_volume_orig = _options_music_volume;
		_options_sound_volume_orig = _options_sound_volume;
	
		_options_music_volume = Mathf.FloorToInt(_options_music_volume / 3f);
		_options_sound_volume = Mathf.FloorToInt(_options_sound_volume / 3f);
	
		_p_volumeGameSound("globalsound_s", _options_sound_volume / 100f);
		_p_volumeGameSound("globalsound_m", _options_music_volume / 100f);
	}
	
	/// <summary>
	/// Restores the volumes saved by the quieting call and applies them to both groups.
	/// </summary>
	public static void _game_makeAllSoundAndMusicSomeQuietForBigWaveSoundAndReturnItAgain_OFF()
	{
		_options_music_volume = _options_music_volume_orig;
		_options_sound_volume = _options_sound_volume_orig;
		_p_volumeGameSound("globalsound_s", _options_sound_volume / 100f);
		_p_volumeGameSound("globalsound_m", _options_music_volume / 100f);
	}
	
	/// <summary>
	/// Only the "globalsound_s" group also covers _globalmapambient. For any other group name, only
	/// the objects stored under that name are touched, and an unknown name changes nothing.
	/// </summary>
	public static void _p_muteGameSound(string wgroup, bool isMute)
	{
		if (wgroup == "globalsound_s")
			_globalmapambient.mute = isMute;
	
		if (_globalDestroyer_groups.ContainsKey(wgroup))
		{
			foreach (DictionaryEntry de in (IEnumerable)_globalDestroyer_groups[wgroup])
			{
				GameObject go = de.Value as GameObject;
				// Unity's == null is also true for destroyed objects, so stale group entries are
				// skipped. A live entry must carry an AudioSource or the cast yields null and the
				// next access throws.
				if (go != null)
					(go.GetComponent(typeof(AudioSource)) as AudioSource).mute = isMute;
			}
		}
	}
	
	/// <summary>
	/// True as soon as any live object in the music group is playing; false when the group is
	/// missing or empty.
	/// </summary>
	public static bool _p_CheckIfMusicPlaying()
	{
		if (_globalDestroyer_groups.ContainsKey("globalsound_m"))
		{
			foreach (DictionaryEntry de in (IEnumerable)_globalDestroyer_groups["globalsound_m"])
			{
				GameObject go = de.Value as GameObject;
				if (go != null && (go.GetComponent(typeof(AudioSource)) as AudioSource).isPlaying)
					return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Same walk as _p_muteGameSound, but sets volume; vol is expected in the 0..1 range that
	/// callers get by dividing a percentage by 100.
	/// </summary>
	public static void _p_volumeGameSound(string wgroup, float vol)
	{
		if (wgroup == "globalsound_s")
			_globalmapambient.volume = vol;
			
		if (_globalDestroyer_groups.ContainsKey(wgroup))
		{
			foreach (DictionaryEntry de in (IEnumerable)_globalDestroyer_groups[wgroup])
			{
				GameObject go = de.Value as GameObject;
				if (go != null)
					(go.GetComponent(typeof(AudioSource)) as AudioSource).volume = vol;
			}
		}
	}
	
	/// <summary>
	/// Starts a 3.5-second fade-out-and-destroy on every music object now in the group. _playMusic
	/// calls this before creating its new track, so the new track is not faded.
	/// </summary>
	public static void _p_musicTakeSingle()
	{
		if (_globalDestroyer_groups.ContainsKey("globalsound_m"))
		{
			foreach (DictionaryEntry de in (IEnumerable)_globalDestroyer_groups["globalsound_m"])
			{
				GameObject go = de.Value as GameObject;
				if (go != null)
					(globalBus.GetComponent(typeof(c_DestroyController)) as c_DestroyController).StartCoroutine(_p_FadeAudio_destroy(3.5f, "FadeOut", go));				
			}
		}
	}
	
	/// <summary>
	/// Fades volume between 0 and the current music percentage over about timer seconds, then
	/// destroys the object. Any fadeType other than "FadeIn" counts as a fade-out.
	/// </summary>
	public static IEnumerator _p_FadeAudio_destroy(float timer, string fadeType, GameObject someobj)
	{
		if (someobj != null)
		{
			var start = fadeType == "FadeIn" ? 0f : (_options_music_volume / 100f);
			var end = fadeType == "FadeIn" ? (_options_music_volume / 100f) : 0f;
			var i = 0f;
			// i grows by deltaTime/timer each frame. With timer 3.5 and 50 fps, each step adds
			// about 0.0057, so the loop takes about 175 frames. A timer of 0 makes the step
			// infinite and the loop ends after one frame.
			var step = 1f/timer;
		
			while (i <= 1)
			{
				i += step * Time.deltaTime;
				// The object can be destroyed by other code while the fade runs, so it is checked
				// on every frame.
				if (someobj != null)
					(someobj.GetComponent(typeof(AudioSource)) as AudioSource).volume = Mathf.Lerp(start, end, i);
				yield return null;
			}
			
			// Runs only once the fade has finished, and is skipped if the object was passed in
			// already null.
			Object.DestroyImmediate(someobj);
		}
	}
	
	/// <summary>
	/// Same fade as _p_FadeAudio_destroy but leaves the object in place; _playMusic uses it for a
	/// track's fade-in.
	/// </summary>
	public static IEnumerator _p_FadeAudio(float timer, string fadeType, GameObject someobj)
	{
		if (someobj != null)
		{
			var start = fadeType == "FadeIn" ? 0f : (_options_music_volume / 100f);
			var end = fadeType == "FadeIn" ? (_options_music_volume / 100f) : 0f;
			var i = 0f;
			var step = 1f/timer;
		
			while (i <= 1)
			{
				i += step * Time.deltaTime;
				if (someobj != null)
					(someobj.GetComponent(typeof(AudioSource)) as AudioSource).volume = Mathf.Lerp(start, end, i);
				yield return null;
			}			
		}
	}
	
	/// <summary>
	/// Plays a one-shot interface sound attached to the camera. An empty sound name or a missing
	/// camera returns without creating anything.
	/// </summary>
	public static void _playUI(string whatsound)
	{
		if (_walkerCamera == null || whatsound == "")
			return;
	
		var soundobj = Object.Instantiate(gass.Load("sound_2d"), _walkerCamera.transform.position, Quaternion.identity) as GameObject;
		soundobj.transform.parent = _walkerCamera.transform;
		// Parenting to the camera at zero local offset keeps the source at the listener as the
		// camera moves.
		soundobj.transform.localPosition = Vector3.zero;
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).clip = gass.Load(whatsound) as AudioClip;
		// The source is created muted rather than skipped when sound is off, so it still joins the
		// group and later unmute calls reach it.
		if (!_isSoundOn)
			(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).mute = true;
		
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).volume = whatsound == "sound_ui_bigwave" ? (_options_sound_volume_orig / 100f) : (_options_sound_volume / 100f);
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).Stop();
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).Play();
		
		// SendMessage gives globalBus a single Array argument holding the group name and the new
		// object; the group helpers above find the object later under that name.
		globalBus.SendMessage("c_DestroyController_command_ADD_to_GROUP", new Array(new object[] {"globalsound_s", soundobj}));
	}
	
	/// <summary>
	/// Same as _playUI but attached to obj, so the sound follows that object. It always uses the
	/// current sound percentage.
	/// </summary>
	public static void _playSound(GameObject obj, string whatsound)
	{
		if (obj == null || whatsound == "")
			return;
	
		var soundobj = Object.Instantiate(gass.Load("sound_2d"), obj.transform.position, Quaternion.identity) as GameObject;
		soundobj.transform.parent = obj.transform;
		soundobj.transform.localPosition = Vector3.zero;
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).clip = gass.Load(whatsound) as AudioClip;
		if (!_isSoundOn)
			(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).mute = true;
		
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).volume = (_options_sound_volume / 100f);
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).Stop();
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).Play();
		
		globalBus.SendMessage("c_DestroyController_command_ADD_to_GROUP", new Array(new object[] {"globalsound_s", soundobj}));
	}
	
	/// <summary>
	/// Replaces the current music: the old tracks fade out over 3.5 seconds while the new one fades
	/// in over 4.
	/// </summary>
	public static void _playMusic(string whatsound)
	{
		if (_walkerCamera == null || whatsound == "")
			return;
	
		_p_musicTakeSingle();
	
		var soundobj = Object.Instantiate(gass.Load("sound_2d"), _walkerCamera.transform.position, Quaternion.identity) as GameObject;
		soundobj.transform.parent = _walkerCamera.transform;
		soundobj.transform.localPosition = Vector3.zero;
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).clip = gass.Load(whatsound) as AudioClip;
		// Music is muted by _isMusicOn, whereas the sound helpers use _isSoundOn.
		if (!_isMusicOn)
			(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).mute = true;
		
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).Stop();
		(soundobj.GetComponent(typeof(AudioSource)) as AudioSource).Play();
		
		(globalBus.GetComponent(typeof(c_DestroyController)) as c_DestroyController).StartCoroutine(_p_FadeAudio(4, "FadeIn", soundobj));
		
		globalBus.SendMessage("c_DestroyController_command_ADD_to_GROUP", new Array(new object[] {"globalsound_m", soundobj}));
	}

	/// <summary>
	/// Splits keys on the first character of separator and checks a two-level path. For example,
	/// "towers.3" with "." is true only if hash has "towers" and that value's Hashtable has "3".
	/// Parts after the second are ignored.
	/// </summary>
	public static bool _containskeys(Hashtable hash, string keys, string separator /* single char */)
	{
		Array arr = keys.Split(separator[0]);
		// && stops after a failed outer check, so a missing outer key returns false without
		// throwing. If the outer value is not a Hashtable, the as-cast gives null and the inner
		// lookup throws.
		return hash.ContainsKey(arr[0]) && (hash[arr[0]] as Hashtable).ContainsKey(arr[1]);
	}
	
	/// <summary>
	/// Reads the value behind a two-level path such as "towers.3". It has no checks of its own, so
	/// call _containskeys first when the path may be missing.
	/// </summary>
	[Boo.Lang.DuckTyped]
	public static object _getValueByKeys(Hashtable hash, string keys, string separator /* single char */)
	{
		Array arr = keys.Split(separator[0]);
		Hashtable innerhash = (hash[arr[0]]) as Hashtable;		
		// A missing inner key returns null. A missing outer key leaves innerhash null, and this
		// indexer then throws.
		return innerhash[arr[1]];
	}
		
	/// <summary>
	/// Uses chance chI while the NPC has more than half its maximum life, and chH from half down.
	/// Random.Range(0, 100) with ints returns 0..99, so a chance of 25 hits on 25 of the 100
	/// values.
	/// </summary>
	public static bool _calculateCritHit(float chH, float chI, int npcLife, int npcLifeMax)
	{
		// Dividing by 2f avoids integer halving. With max 101 the threshold is 50.5, so life 51
		// uses chI and life 50 uses chH.
		if (npcLife > npcLifeMax / 2f)
			return Random.Range(0, 100) < chI;
		else
			return Random.Range(0, 100) < chH;
	}
	
	/// <summary>
	/// Adds percent of num to num. For example, 200 and 15 give 200 + 30 = 230; a negative percent
	/// reduces the number.
	/// </summary>
	public static float addPercentOfNumber(float num, float percent)
	{
		return num + (num * percent / 100f);
	}
	
	/// <summary>
	/// With at least one drummer alive, adds _drummerDamagePercentBonus percent. For example,
	/// damage 13 at 20 percent gives 15.6, which the int cast truncates to 15.
	/// </summary>
	public static int addDamageBonusFromDrummer(int damage)
	{
		if (_drummersLive.length <= 0)
			return damage;
	
		return (int)(damage + damage * _drummerDamagePercentBonus / 100f);
	}
	
	/// <summary>
	/// While the barrier is active, removes the configured percent. For example, damage 13 at 30
	/// percent gives 9.1, which truncates to 9.
	/// </summary>
	public static int absorbDamageForSpellMagicBarrier(int damage)
	{
		if (!_isSpellMagicbarrier)
			return damage;
	
		return (int)(damage - damage * _absorbDamagePercent_spellmagicbarrier / 100f);
	}
	
	/// <summary>
	/// While call-to-arms is active, adds the configured percent, truncating the same way as the
	/// drummer bonus.
	/// </summary>
	public static int increaseDamageForSpellCallToArms(int damage)
	{
		if (!_isSpellCalltoarms)
			return damage;
	
		return (int)(damage + damage * _increaseDamagePercent_spellcalltoarms / 100f);
	}
	
	/// <summary>
	/// Ignores its arguments and creates a new empty GameObject in the open scene on every call.
	/// </summary>
	public static GameObject testDrawTileUnderNpc(int rr, int cc)
	{
		return new GameObject();
	}	
	
	/// <summary>
	/// Turns a world x into a grid column; columns grow as x falls. It inverts
	/// getVector3OfTileByRowCol: x = 41 - 4c gives floor(9 - (34 - 4c)/4) = floor(c + 0.5) = c. So
	/// x 41 is column 0 and x 37 is column 1.
	/// </summary>
	public static int getCellByVector3(Vector3 pos, bool isOffset)
	{
		// isOffset adds 2 before the divide, which moves every boundary by 2 world units. For
		// example, x 39 with the offset gives floor(9 - 34/4) = 0, the same column as x 41 without
		// it.
		var cell = Mathf.FloorToInt(9f - (pos.x - 7f + (isOffset ? 2 : 0)) / 4f);
		return cell;
	}
	
	/// <summary>
	/// Turns a world z into a grid row by the same rule: z = 23 - 4r gives floor(5 - (18 - 4r)/4) =
	/// floor(r + 0.5) = r. So z 23 is row 0 and z 19 is row 1.
	/// </summary>
	public static int getRowByVector3(Vector3 pos, bool isOffset)
	{
		var row = Mathf.FloorToInt(5f - (pos.z - 5f + (isOffset ? 2 : 0)) / 4f);
		return row;
	}
	
	/// <summary>
	/// Uses the same z as the row's tiles, but an x of 48, larger than column 0's x of 41, so it
	/// sits before the first column.
	/// </summary>
	public static Vector3 getStartVector3OfRow(int r)
	{
		return new Vector3(48, 0, 23-(r*4));
	}
	
	/// <summary>
	/// Tiles are 4 units apart, with column 0 at x 41 and row 0 at z 23. For example, row 2, column
	/// 3 is (29, 0, 15).
	/// </summary>
	public static Vector3 getVector3OfTileByRowCol(int r, int c, bool isOffsetR, bool isOffsetC)
	{
		return new Vector3(41 - (c*4),0, 23 - (r*4));
	}
	
	/// <summary>
	/// Returns false when the point lies in one of three screen rectangles. The first is a 40 by
	/// 120 strip on the right edge starting at half the screen height; the other two are 146 by 73
	/// boxes 5 pixels from the right, at y 5 and y 83. Rect.Contains uses only x and y of the
	/// Vector3.
	/// </summary>
	public static bool notInterfaceOnGlobalMap(Vector3 mv)
	{
		if (new Rect(Screen.width - 40, Screen.height / 2, 40, 120).Contains(mv) ||
			new Rect(Screen.width - 151, 5, 146, 73).Contains(mv) ||
			new Rect(Screen.width - 151, 83, 146, 73).Contains(mv))
			return false;
		
		return true;
	}
	
	/// <summary>
	/// Reports every point as outside the interface, whatever its position.
	/// </summary>
	public static bool notInterface(Vector3 mv)
	{
		return true;
	}
	
	public static bool isPointInRect(Rect place, Vector2 mv)
	{
		return place.Contains(mv);
	}

	/// <summary>
	/// Draws one GUI.Box 20 pixels beyond each screen edge so no border shows; as an IMGUI call it
	/// must run inside OnGUI, and its look comes from the current GUI skin.
	/// </summary>
	public static void setBlackSquareOnScreen()
	{
		GUI.Box(new Rect(-20, -20, Screen.width + 40, Screen.height + 40), string.Empty);
	}
	
	/// <summary>
	/// Draws the text eight times in the shadow style, one pixel off in each direction around the
	/// target, then once in the front style. Drawing the front last puts it on top of the outline.
	/// </summary>
	public static void GUILabelStroke(Rect rct, string stext, GUIStyle shadow, GUIStyle front)
	{
		GUI.Label(new Rect(rct.x, rct.y + 1, rct.width, rct.height), stext, shadow); // stroke
		GUI.Label(new Rect(rct.x + 1, rct.y, rct.width, rct.height), stext, shadow); // stroke
		GUI.Label(new Rect(rct.x, rct.y - 1, rct.width, rct.height), stext, shadow); // stroke
		GUI.Label(new Rect(rct.x - 1, rct.y, rct.width, rct.height), stext, shadow); // stroke
		GUI.Label(new Rect(rct.x + 1, rct.y + 1, rct.width, rct.height), stext, shadow); // stroke
		GUI.Label(new Rect(rct.x - 1, rct.y - 1, rct.width, rct.height), stext, shadow); // stroke
		GUI.Label(new Rect(rct.x - 1, rct.y + 1, rct.width, rct.height), stext, shadow); // stroke
		GUI.Label(new Rect(rct.x + 1, rct.y - 1, rct.width, rct.height), stext, shadow); // stroke
		
		GUI.Label(new Rect(rct.x, rct.y, rct.width, rct.height), stext, front);
	}
	
	/// <summary>
	/// Builds a style the first time an image name is seen and caches it. Later calls return the
	/// cached style unchanged, so asking for "x" at 32 and then at 64 by 16 both give 32 by 32.
	/// </summary>
	public static GUIStyle generate_CommonStyles(string img, int sideW, int sideH)
	{
		if (!_commonStyles_store.ContainsKey(img))
		{		
			GUIStyle cis = new GUIStyle();
			cis.stretchWidth = false;
			cis.fixedWidth = sideW;
			cis.fixedHeight = sideH;
			
			// If the bundle has no texture by that name, the as-cast leaves the background null,
			// and that style is still cached.
			cis.normal.background = gass.Load(img) as Texture2D;
			
			_commonStyles_store.Add(img, cis);
		}
		
		return _commonStyles_store[img] as GUIStyle;
	}
	
	public static GUIStyle getCommonIconStyle(string icon, int side)
	{
		return generate_CommonStyles(icon, side, side);
	}
	
	public static GUIStyle getCommonImgStyle(string img, int sideW, int sideH)
	{					
		return generate_CommonStyles(img, sideW, sideH);
	}
	
	/// <summary>
	/// Depth-first search below root: each child's name is checked before its own subtree is
	/// searched, so the first match in that order wins. Root itself is never compared, and null
	/// means no match.
	/// </summary>
	public static GameObject TraverseHierarchy(Transform root, string findObjName)
	{
		foreach (Transform child in root)
		{
			if (findObjName == child.name)
				return child.gameObject;
			
			var go = TraverseHierarchy(child, findObjName);
			if (go != null)
				return go;
		}
		return null;
	}
	
	/// <summary>
	/// Stops emission on every legacy ParticleEmitter below root, at any depth, but not on root
	/// itself; particles already emitted are left alone.
	/// </summary>
	public static void TurnOffEmittersHierarchy(Transform root)
	{
		foreach (Transform child in root)
		{
			if (child != null && child.gameObject != null)
			{
				var em = child.gameObject.GetComponent(typeof(ParticleEmitter)) as ParticleEmitter;
				if (em != null)
					em.emit = false;
			
				TurnOffEmittersHierarchy(child);
			}
		}
	}
	
	/// <summary>
	/// Schedules destruction dtime seconds from now; a null object is ignored.
	/// </summary>
	public static void WaiterDestroyer(GameObject someObj, float dtime)
	{
		if (someObj != null)
			Object.Destroy(someObj, dtime);
	}
	
	/// <summary>
	/// iTween sinks the object 6 units along y over dtime at constant speed. The destroy waits one
	/// second longer, so the move finishes before the object disappears.
	/// </summary>
	public static void AnimationDeathWaiterDestroyer(GameObject someObj, float dtime)
	{
		iTween.MoveTo(someObj, new Hashtable() { {"x", someObj.transform.position.x}, {"y", someObj.transform.position.y-6}, {"z", someObj.transform.position.z}, {"time", dtime}, {"delay", 0}, {"easetype", "linear"} });
		if (someObj != null)
			Object.Destroy(someObj, dtime+1);
	}
	
	/// <summary>
	/// Formats a duration as zero-padded parts joined by sep. For example, 90061 with ":" gives
	/// days 1, hours 1, minutes 1 and seconds 1, so "01:01:01:01". Days are left out when 0.
	/// </summary>
	public static string seconds2DHMS(int nSeconds, string sep, bool isJustMinutes)
	{
		Array arr = new Array();
		
		// nSeconds / 86400 is already integer division, so FloorToInt only converts the result
		// back to int.
		int nDays = Mathf.FloorToInt(nSeconds / 86400);
        nSeconds %= 86400;
        int nHours = Mathf.FloorToInt(nSeconds / 3600);
        nSeconds %= 3600;
        int nMinutes = Mathf.FloorToInt(nSeconds / 60);
        nSeconds %= 60;
        // With isJustMinutes, days and hours are dropped rather than folded into minutes. For
        // example, 3661 gives "01:01", not "61:01".
        if (!isJustMinutes)
        {
	        if (nDays > 0)
	        	arr.Push((nDays < 10 ? "0"+nDays : nDays.ToString()));
	        arr.Push((nHours < 10 ? "0"+nHours : nHours.ToString()));
        }
        arr.Push((nMinutes < 10 ? "0"+nMinutes : nMinutes.ToString()));
        arr.Push((nSeconds < 10 ? "0"+nSeconds : nSeconds.ToString()));
        
        return arr.Join(sep);
	}
	
	/// <summary>
	/// Counts entries by enumerating them; the result matches hh.Count.
	/// </summary>
	public static int getHashLength(Hashtable hh)
	{
		int n = 0;
		foreach (DictionaryEntry de in hh)
			n++;
			
		return n;
	}

	/// <summary>
	/// Draws one frame of a sprite sheet and advances it by time. helper.x is the frame index and
	/// helper.y the seconds left on it. Vector2 is a value type, so the caller must store the
	/// returned helper and pass it back on the next frame.
	/// </summary>
	public static Vector2 GUIAniTexture(Rect r, Texture img, int frameCount, int cols, float rate, Vector2 helper, bool oneShot)
	{
		helper.y = helper.y - Time.deltaTime;
		// rate is seconds per frame. At most one frame is advanced per call, so a frame rate below
		// the animation rate makes the animation run slow rather than skip frames.
		if (helper.y <= 0)
		{
			helper.y = rate;
			helper.x = helper.x + 1;
			if (helper.x >= frameCount)
			{
				// With oneShot, x holds on the last frame; otherwise the animation starts again.
				if (!oneShot) helper.x = 0;
				else helper.x = frameCount - 1;
			}
		}
		
		// Frames run left to right, then top to bottom. For example, frame 7 with 4 columns gives
		// row 1, column 3.
		var row = Mathf.FloorToInt(helper.x)/cols;
    	var col = Mathf.FloorToInt(helper.x) - row*cols;
		
    	GUI.BeginGroup(r);		
		// The group clips drawing to r, and the whole sheet is shifted so the wanted cell lands at
		// its origin. This assumes every cell is r.width by r.height in sheet pixels.
		GUI.DrawTexture(new Rect(-col*r.width, -row*r.height, img.width, img.height), img);		
		GUI.EndGroup();
		
		return helper;
	}

	/// <summary>
	/// Writes a flat JSON object of string keys and values. The as-casts turn any non-string key or
	/// value into a null reference before it reaches the writer, so callers should store strings
	/// only.
	/// </summary>
	public static string sj(Hashtable ht)
	{
		var sbi = new StringBuilder();
		LitJson.JsonWriter jw = new LitJson.JsonWriter(sbi);

		jw.WriteObjectStart();
		
		foreach(DictionaryEntry de in ht)
		{
			jw.WritePropertyName(de.Key as string);
			jw.Write(de.Value as string);
		}

		jw.WriteObjectEnd();

		return sbi.ToString();
	}
	
	/// <summary>
	/// Same object as sj, wrapped in brackets to make a one-element JSON array, the shape that
	/// sjread reads back.
	/// </summary>
	public static string sjplus(Hashtable ht)
	{
		var sbi = new StringBuilder();
		LitJson.JsonWriter jw = new LitJson.JsonWriter(sbi);

		jw.WriteObjectStart();
		
		foreach(DictionaryEntry de in ht)
		{
			jw.WritePropertyName(de.Key as string);
			jw.Write(de.Value as string);
		}

		jw.WriteObjectEnd();

		return "[" + sbi.ToString() + "]";
	}
	
	/// <summary>
	/// Reads a JSON text into an Array of Hashtables, one per object, as each object closes. For
	/// example, [{"a":"1"},{"b":"2"}] gives two tables; "[]" gives an empty Array.
	/// </summary>
	public static Array sjread(string str)
	{
		Array retarr = new Array();
		LitJson.JsonReader jr = new LitJson.JsonReader(str);
		Hashtable ohash = new Hashtable();
		while(jr.Read()){
			if (jr.Token == LitJson.JsonToken.ObjectEnd)
			{
				// The finished object is copied before being pushed, so resetting ohash afterwards
				// cannot empty what was already stored.
				Hashtable _tmpht = new Hashtable();
				foreach (DictionaryEntry de in ohash)
					_tmpht[de.Key] = de.Value;
				retarr.Push(_tmpht);
				ohash.Clear();
				ohash = new Hashtable();
			}
		
			if (jr.Token == LitJson.JsonToken.PropertyName)
			{
				// After a property name, a single Read fetches its value, so values are expected
				// to be scalars. A repeated key within one object makes Add throw.
				var KEY = jr.Value as string;
				jr.Read();
				ohash.Add(KEY, jr.Value);
			}
		}
		
		return retarr;
	}
	
	/// <summary>
	/// Shallow copy: keys and values are shared, so a nested Hashtable is the same object in both
	/// tables.
	/// </summary>
	public static Hashtable cloneHashtable(Hashtable wantclone)
	{
		Hashtable cloned = new Hashtable();
		foreach(DictionaryEntry de in wantclone)
			cloned.Add(de.Key, de.Value);
			
		return cloned;
	}

	/// <summary>
	/// Merges wantconcat into original in place, overwriting values whose keys already exist;
	/// wantconcat is not changed.
	/// </summary>
	public static void concatHashtable(Hashtable original, Hashtable wantconcat)
	{
		foreach(DictionaryEntry de in wantconcat)
		{
			if (original.ContainsKey(de.Key))
			{
				original[de.Key] = de.Value;
				continue;
			}
			original.Add(de.Key, de.Value);
		}
	}
	
	/// <summary>
	/// Disables every Renderer on the object and on its active children; the objects stay active
	/// and keep running, only drawing stops.
	/// </summary>
	public static void setGameObjectInvisible(GameObject one)
	{
		Array arr = one.GetComponentsInChildren(typeof(Renderer));
		foreach (Renderer r in arr)
			r.enabled = false;
	}
	
	/// <summary>
	/// Re-enables the renderers that setGameObjectInvisible disabled, on the object and its active
	/// children.
	/// </summary>
	public static void setGameObjectVisible(GameObject one)
	{
		Array arr = one.GetComponentsInChildren(typeof(Renderer));
		foreach (Renderer r in arr)
			r.enabled = true;
	}
	
	/// <summary>
	/// Maps a level to (lvl*lvl + 5) * 2 + 4. For example, level 3 gives (9 + 5) * 2 + 4 = 32, and
	/// _uncryptLevel reverses it.
	/// </summary>
	public static int _cryptLevel(int lvl)
	{				
		return (lvl*lvl + 5) * 2 + 4;
	}
	
	/// <summary>
	/// Reverses _cryptLevel with integer steps: 32 gives (32 - 4) / 2 = 14, 14 - 5 = 9, and sqrt 9
	/// = 3. A negative level encodes the same as its positive, so it decodes as positive.
	/// </summary>
	public static int _uncryptLevel(int crypt)
	{		
		return Mathf.FloorToInt(Mathf.Sqrt((crypt-4)/2-5));
	}

	/// <summary>
	/// Joins key, the fixed text "ab", value, the device's unique identifier, the fixed text "cd"
	/// and value again, then passes the string to CommonUtils.Md5. The identifier is part of the
	/// input, so the same key and value give a different result on another device.
	/// </summary>
	public static string _calculateSecuritySigning(string somekey, string somevalue)
	{
		string _pre_string = somekey + "ab" + somevalue + SystemInfo.deviceUniqueIdentifier + "cd" + somevalue;
		return CommonUtils.Md5(_pre_string);
	}
	
	public static void _generateSecuritySignings(string somekey, string somevalue)
	{
		string _sign_key_hash = _calculateSecuritySigning(somekey, somevalue);
		
		if (_security_hash.ContainsKey(somekey + "@hash"))
			_security_hash[somekey + "@hash"] = _sign_key_hash;
		else
			_security_hash.Add(somekey + "@hash", _sign_key_hash);
	}
	
	/// <summary>
	/// Returns the stored signature, or an empty string when none was generated for the key.
	/// </summary>
	public static string _getSecuritySigning(string somekey)
	{
		if (_security_hash.ContainsKey(somekey + "@hash"))
		{
			return _security_hash[somekey + "@hash"] as string;
		}
		
		return string.Empty;
	}
}
