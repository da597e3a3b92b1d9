/*
 * Shared base for the xUnit game tests. The constructor clears saved prefs, recorded SDK requests,
 * time scale and both selections, then starts the program. The helpers send text commands and look
 * up the active scene and UI objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays from the start, with an empty record, by the start's commands.
public abstract class Game {
    protected Game() {
        PlayerPrefs.DeleteAll();
        Sdk.requests.Clear();
        Time.timeScale = 1;
        GameData.selectedLevel = GameData.selectedMap = 0;
        Program.Start();
    }
    protected static string Run(params string[] lines) {
        return string.Concat(lines.Select(Program.Run));
    }
    protected static void StartFirstRace() {
        Run("click btnPlay", "click btnNext", "click selectMap", "click btnPlay");
    }
    protected static string Scene() {
        return SceneManager.GetActiveScene().name;
    }
    protected static Text Txt(string name) {
        // Inactive objects are skipped, so a null result means that panel is hidden.
        return Object.FindObjectsOfType<Text>(false).FirstOrDefault(t => t.gameObject.name == name);
    }
    protected static int Active(string name) {
        return Object.FindObjectsOfType<RectTransform>(false).Count(t => t.gameObject.name == name);
    }
    protected static Race Race() {
        // Unlike the other lookups, this one also finds an inactive Race.
        return Object.FindObjectOfType<Race>(true);
    }
    protected static AudioSource Audio() {
        return SoundManager.Instance.GetComponent<AudioSource>();
    }
}
