using UnityEngine;

/// <summary>
/// Answers the promotion popup: opens the promoted game in the store.
/// </summary>
public class PopularizeViewPresenter : MonoBehaviour {
    private PopularizeView view;

    void Awake() {
        view = GetComponent<PopularizeView>();
        view.OnMessage += OnMessage;
    }
    void OnMessage(ViewEvent e, object arg) {
        if (e == ViewEvent.Game3) {
            Sdk.OpenGame(view.tgNane[(int)arg]);
        }
    }
}
