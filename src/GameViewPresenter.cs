/*
 * Copies the camera, control and blur settings from GameData into the Race at Start. After that it
 * turns the view's held-button messages into steer, throttle and brake values, and pauses the game
 * by setting the time scale to 0.
 */
using UnityEngine;

/// <summary>
/// Hands the held race controls to the Race and pauses the race.
/// </summary>
public class GameViewPresenter : MonoBehaviour {
    private GameView view;
    private Race race;

    void Awake() {
        view = GetComponent<GameView>();
        view.OnMessage += OnMessage;
    }
    void Start() {
        race = FindObjectOfType<Race>(true);
        race.camera = GameData.Camera;
        race.control = GameData.Control;
        race.blur = GameData.Blur;
    }
    void OnMessage(ViewEvent e, object arg) {
        switch (e) {
            case ViewEvent.Left:
                // Releasing either side sets steer to 0, even while the other side is still held.
                race.steer = (bool)arg ? -1 : 0;
                break;
            case ViewEvent.Right:
                race.steer = (bool)arg ? 1 : 0;
                break;
            case ViewEvent.Full:
                race.full = (bool)arg;
                break;
            case ViewEvent.Brake:
                race.brake = (bool)arg;
                break;
            case ViewEvent.CameraChange:
                if ((bool)arg) {
                    // Only the press moves to the next camera, cycling 0, 1, 2 and back to 0.
                    race.camera = (race.camera + 1) % Race.cameraCount;
                }
                break;
            case ViewEvent.Pause:
                Time.timeScale = 0;
                FindObjectOfType<PauseView>(true).ShowPanel();
                break;
        }
    }
}
