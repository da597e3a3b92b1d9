/*
 * Holds the fixed table of eight maps, the level and map the player picked, and the player's
 * progress and settings, with each property reading and writing its own PlayerPrefs key. Every
 * table array is indexed by map id 0 to 7. Per-map stars and best times are stored under "star" or
 * "bestTime" followed by the id. IsLocked compares the star total summed through GetStar with the
 * map's lockedStarNum entry, so a map opens only once SetStar has stored enough stars.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The map table, the player's chosen level and map, and the player's record in PlayerPrefs.
/// </summary>
public static class GameData {
    public const string menuScene = "Menu";

    // The map table, two maps to each level; sceneId, gameMode and limitCar index MapView's arrays.
    public static readonly int[] level = { 0, 0, 1, 1, 2, 2, 3, 3 };
    public static readonly int[] sceneId = { 0, 1, 2, 3, 0, 1, 2, 3 };
    public static readonly int[] gameMode = { 0, 1, 0, 1, 0, 1, 0, 1 };
    public static readonly int[] limitCar = { 0, 0, 1, 1, 2, 2, 3, 3 };
    /// <summary>
    /// A map stays locked while the star total is below its entry. Map 0 needs 0 stars, so it is
    /// open from the start; with 5 stars, map 2 (4) is open and map 3 (6) is locked.
    /// </summary>
    public static readonly int[] lockedStarNum = { 0, 2, 4, 6, 9, 12, 15, 18 };
    public static readonly int[] lapNum = { 1, 1, 2, 2, 2, 3, 3, 3 };
    public static readonly int[] carNum = { 4, 4, 5, 5, 6, 6, 8, 8 };
    // Race times in seconds that earn one, two and three stars.
    public static readonly float[,] starTime = {
        { 20, 16, 13.55f }, { 20, 16, 13.55f }, { 35, 28, 23.55f }, { 35, 28, 23.55f },
        { 35, 28, 23.55f }, { 50, 40, 33.55f }, { 50, 40, 33.55f }, { 50, 40, 33.55f }
    };

    /// <summary>
    /// Static fields outlive scene loads, so the choice made on the map screen is still there when
    /// the race scene reads it.
    /// </summary>
    public static int selectedLevel, selectedMap;

    public static int Coins {
        get { return PlayerPrefs.GetInt("coins"); }
        set { PlayerPrefs.SetInt("coins", value); }
    }
    public static int Tickets {
        // There is only a getter here; a key that was never stored reads as 0.
        get { return PlayerPrefs.GetInt("tickets"); }
    }
    public static float MusicVolume {
        // A volume that was never stored reads as 1, which is full volume.
        get { return PlayerPrefs.GetFloat("musicVolume", 1); }
        set { PlayerPrefs.SetFloat("musicVolume", value); }
    }
    public static float SoundVolume {
        get { return PlayerPrefs.GetFloat("soundVolume", 1); }
        set { PlayerPrefs.SetFloat("soundVolume", value); }
    }
    public static bool Sound {
        // Sound is on by default; Blur, below, is off by default.
        get { return PlayerPrefs.GetInt("sound", 1) == 1; }
        set { PlayerPrefs.SetInt("sound", value ? 1 : 0); }
    }
    public static bool Blur {
        get { return PlayerPrefs.GetInt("blur") == 1; }
        set { PlayerPrefs.SetInt("blur", value ? 1 : 0); }
    }
    public static int Camera {
        get { return PlayerPrefs.GetInt("camera"); }
        set { PlayerPrefs.SetInt("camera", value); }
    }
    public static int Control {
        get { return PlayerPrefs.GetInt("control"); }
        set { PlayerPrefs.SetInt("control", value); }
    }
    public static int GetStar(int id) {
        return PlayerPrefs.GetInt("star" + id);
    }
    public static void SetStar(int id, int star) {
        PlayerPrefs.SetInt("star" + id, star);
    }
    // 0 until the map is finished once.
    public static float GetBestTime(int id) {
        return PlayerPrefs.GetFloat("bestTime" + id);
    }
    public static void SetBestTime(int id, float time) {
        PlayerPrefs.SetFloat("bestTime" + id, time);
    }
    public static int AllStar() {
        // Sums GetStar over all eight ids, so the total runs from 0 to 24.
        return Enumerable.Range(0, level.Length).Sum(GetStar);
    }
    public static int LevelStar(int lv) {
        // For example, level 1 sums the stars of ids 2 and 3.
        return Enumerable.Range(0, level.Length).Where(id => level[id] == lv).Sum(GetStar);
    }
    public static int LevelAllStar(int lv) {
        // Each map can give 3 stars and every level here has two maps, so each level gives 6.
        return 3 * level.Count(l => l == lv);
    }
    public static bool IsLocked(int id) {
        return AllStar() < lockedStarNum[id];
    }
}
