using UnityEngine;

/// <summary>
/// Answers the main menu: shows it, opens the map view and the promotion popup, and quits.
/// </summary>
public class MenuViewPresenter : MonoBehaviour {
    private MenuView view;

    void Awake() {
        view = GetComponent<MenuView>();
        view.OnMessage += OnMessage;
    }
    void Start() {
        view.ShowPanel();
    }
    void OnMessage(ViewEvent e, object arg) {
        switch (e) {
            case ViewEvent.Next:
                FindObjectOfType<MapView>(true).ShowPanel();
                break;
            case ViewEvent.MoreGame:
            case ViewEvent.Game1:
            case ViewEvent.Game2:
                FindObjectOfType<PopularizeView>(true).ShowPanel();
                break;
            case ViewEvent.Exit:
                Application.Quit();
                break;
        }
    }
}
