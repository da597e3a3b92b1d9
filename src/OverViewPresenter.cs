/*
 * Turns the results screen's buttons into actions: Restart reloads the current scene, Next returns
 * to the menu, and the other buttons pass to Sdk or open the promotion popup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Answers the results screen: race again, back to the menu, and the platform's services.
/// </summary>
public class OverViewPresenter : MonoBehaviour {
    private OverView view;

    void Awake() {
        view = GetComponent<OverView>();
        view.OnMessage += OnMessage;
    }
    void OnMessage(ViewEvent e, object arg) {
        switch (e) {
            case ViewEvent.Restart:
                // The pause sets timeScale to 0, so it is put back to 1 here; otherwise the
                // reloaded race would run with no time passing.
                Time.timeScale = 1;
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                break;
            case ViewEvent.Next:
                SceneManager.LoadScene(GameData.menuScene);
                break;
            case ViewEvent.Rate:
                Sdk.Rate();
                break;
            case ViewEvent.Share:
                Sdk.Share();
                break;
            case ViewEvent.Rank:
                Sdk.ShowRank();
                break;
            case ViewEvent.Achievement:
                Sdk.ShowAchievement();
                break;
            case ViewEvent.Game1:
            case ViewEvent.Game2:
                FindObjectOfType<PopularizeView>(true).ShowPanel();
                break;
        }
    }
}
