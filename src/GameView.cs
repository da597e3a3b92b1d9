/*
 * Turns the race screen's touch buttons into held-state input. InitPanel hangs an
 * EventTriggerListener on each button, so pointer down and up both reach OnButton, which sends the
 * button's event with true on press and false on release. Steering maps to Left and Right, the
 * four throttle buttons all send Full, the four brake buttons all send Brake, and the camera
 * button sends CameraChange. Ordinary clicks still pass through HandButton, where only btnPause
 * adds its own Pause event.
 */
using UnityEngine;
using UnityEngine.UI;
using talsario.WelrirexUI; 

public class GameView : ViewMono {
	public const string btnSteerLeft="btnSteerLeft";
    public const string btnSteerRight = "btnSteerRight";
	public const string btnFullG="btnFullG";
    public const string btnFullA1 = "btnFullA1";
    public const string btnFullA2 = "btnFullA2";
    public const string btnFullW = "btnFullW";
	public const string btnBrakeW="btnBrakeW";
	public const string btnBrakeG="btnBrakeG";
	public const string btnBrakeA1="btnBrakeA1";
	public const string btnBrakeA2="btnBrakeA2";
    public const string btnCamera = "btnCamera";

    protected override void Awake() {
        base.Awake();
        gameObject.AddComponent<GameViewPresenter>();
    }
    /// <summary>
    /// Runs for every button in ButtonDict, including btnPause, so that button also sends its press
    /// and release through OnButton, which ignores its name.
    /// </summary>
    protected override void InitPanel() {
        base.InitPanel();
        foreach (var btn in ButtonDict.Values)
        {
            EventTriggerListener etl = btn.gameObject.AddComponent<EventTriggerListener>();
            etl.onDown = OnDown;
            etl.onUp = OnUp;
        }
    }
    /// <summary>
    /// Matches on the GameObject name, so a button whose name is not listed falls through the
    /// switch and sends nothing. The flag b carries the pressed state to the receiver.
    /// </summary>
    void OnButton(GameObject go, bool b)
    {
        switch (go.name)
        {
			case btnSteerLeft:
                OnSendMessage(ViewEvent.Left,b);
                break;
            case btnSteerRight:
                OnSendMessage(ViewEvent.Right, b);
                break;
            case btnFullG:
                OnSendMessage(ViewEvent.Full, b);
                break;
            case btnFullA1:
                OnSendMessage(ViewEvent.Full, b);
                break;
            case btnFullA2:
                OnSendMessage(ViewEvent.Full, b);
                break;
            case btnFullW:
                OnSendMessage(ViewEvent.Full, b);
                break;
            case btnBrakeW:
                OnSendMessage(ViewEvent.Brake, b);
                break;
            case btnBrakeG:
                OnSendMessage(ViewEvent.Brake, b);
                break;
            case btnBrakeA1:
                OnSendMessage(ViewEvent.Brake, b);
                break;
            case btnBrakeA2:
                OnSendMessage(ViewEvent.Brake, b);
                break;
            case btnCamera:
                OnSendMessage(ViewEvent.CameraChange, b);
                break;
        }
    }
    private void OnUp(GameObject go)
    {
        OnButton(go, false);
        
    }

    private void OnDown(GameObject go)
    {
        OnButton(go, true);
    }
    /// <summary>
    /// The base handler gets the first chance at the click. Whatever happens after that, this
    /// override reports the click as handled.
    /// </summary>
    protected override bool HandButton(GameObject btn) {
        if (base.HandButton(btn)) {
            return true;
        }
        switch (btn.name) {
            case "btnPause":
                OnSendMessage(ViewEvent.Pause);
                break;
        }
        return true;
    }
}
