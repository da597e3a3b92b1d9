/*
 * Handles the pause menu's events by answering what PauseView raises. Awake subscribes to the
 * view, and Start shows the current sound and blur settings. Each setting is stored in GameData,
 * and blur, camera and control are also applied to the Race found in the scene. Scene changes show
 * the Load object before loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Answers the pause menu: resume, leave, and the settings, kept in GameData and the Race.
/// </summary>
public class PauseViewPresenter : MonoBehaviour {
    /// <summary>
    /// Taken from the same GameObject, so a PauseView must sit beside this component.
    /// </summary>
    private PauseView view;

    void Awake() {
        view = GetComponent<PauseView>();
        view.OnMessage += OnMessage;
    }
    void Start() {
        ShowSound();
        ShowBlur();
    }
    void ShowSound() {
        // Both overloads are called, first with the flag and then with its "ON" or "OFF" label.
        view.UpdateSound(GameData.Sound);
        view.UpdateSound(GameData.Sound ? "ON" : "OFF");
    }
    void ShowBlur() {
        view.UpdateBlur(GameData.Blur);
        view.UpdateBlur(GameData.Blur ? "ON" : "OFF");
    }
    void OnMessage(ViewEvent e, object arg) {
        // Searched on every message, inactive objects included; the Blur, camera and control cases
        // use it, so they need a Race in the scene.
        Race race = FindObjectOfType<Race>(true);
        switch (e) {
            case ViewEvent.Resume:
                view.HidePanel();
                Time.timeScale = 1;
                break;
            case ViewEvent.LoadScene:
                view.Load.SetActive(true);
                // arg true goes to the menu scene, while false reloads the active scene after
                // setting timeScale back to 1.
                if ((bool)arg) {
                    SceneManager.LoadScene(GameData.menuScene);
                } else {
                    Time.timeScale = 1;
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
                break;
            case ViewEvent.Set:
                view.ShowSet(GameData.MusicVolume, GameData.SoundVolume);
                break;
            case ViewEvent.MusicVolueChange:
                // arg must be a boxed float, or the cast throws.
                GameData.MusicVolume = (float)arg;
                break;
            case ViewEvent.SoundVolueChange:
                GameData.SoundVolume = (float)arg;
                break;
            case ViewEvent.Sound:
                GameData.Sound = !GameData.Sound;
                ShowSound();
                break;
            case ViewEvent.Blur:
                GameData.Blur = !GameData.Blur;
                race.blur = GameData.Blur;
                ShowBlur();
                break;
            case ViewEvent.CameraChange:
                // The same int is written to both the Race and GameData.
                GameData.Camera = race.camera = (int)arg;
                break;
            case ViewEvent.ControlChange:
                GameData.Control = race.control = (int)arg;
                break;
            case ViewEvent.Game1:
            case ViewEvent.Game2:
                // Both game buttons open the same promotion panel.
                FindObjectOfType<PopularizeView>(true).ShowPanel();
                break;
            case ViewEvent.Achievement:
                Sdk.ShowAchievement();
                break;
            case ViewEvent.Rank:
                Sdk.ShowRank();
                break;
        }
    }
}
