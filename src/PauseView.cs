/*
 * Runs the pause menu and its settings page. Clicks turn into view events, the camera and control
 * dropdowns report their chosen index, and the Update methods let the presenter set the sound and
 * blur labels and icons. ShowSet swaps the pause page for the settings page and loads the sliders.
 * BtnCloseSet swaps back and only then sends both volumes, so slider moves are reported once, on
 * close.
 */
using UnityEngine;
using UnityEngine.UI;
using talsario.WelrirexUI;

public class PauseView : ViewMono {

    public GameObject Load;
    public Dropdown dropCamera, dropControl;
    public Slider musicSlider, soundSlider;

    protected override void Awake() {
        base.Awake();
        // Each dropdown gets a fresh DropdownEvent, so only the listener added here receives its
        // value changes. Listeners on the replaced event no longer fire.
        Dropdown.DropdownEvent CameraEvent = new Dropdown.DropdownEvent();
        dropCamera.onValueChanged = CameraEvent;
        CameraEvent.AddListener(DropCameraChange);

        Dropdown.DropdownEvent ControlEvent = new Dropdown.DropdownEvent();
        dropControl.onValueChanged = ControlEvent;
        ControlEvent.AddListener(DropControlChange);
        gameObject.AddComponent<PauseViewPresenter>();
    }   
    protected override bool HandButton(GameObject btn) {
        if (base.HandButton(btn)) {
            return true;
        }
        switch (btn.name) {
            case "btnResume":
                OnSendMessage(ViewEvent.Resume);
                break;
            // Menu and Restart both send LoadScene. The flag, true for menu and false for restart,
            // tells the receiver which one was pressed.
            case "btnMenu":
                OnSendMessage(ViewEvent.LoadScene, true);
                break;
            case "btnShowSet":
                OnSendMessage(ViewEvent.Set);
                break;
            case "btnRestart":
                OnSendMessage(ViewEvent.LoadScene, false);
                break;
            case "btnSound":
                OnSendMessage(ViewEvent.Sound);
                break;
            case "btnCloseSet":
                BtnCloseSet();
                break;
            case "btnGame1":
                OnSendMessage(ViewEvent.Game1);
                break;
            case "btnGame2":
                OnSendMessage(ViewEvent.Game2);
                break;
            case "btnLevel":
                OnSendMessage(ViewEvent.Achievement);
                break;
            case "btnRank":
                OnSendMessage(ViewEvent.Rank);
                break;
            case "btnBlur":
                OnSendMessage(ViewEvent.Blur);
                break;
        }
        return true;
    }
    public void DropControlChange(int i) {
        OnSendMessage(ViewEvent.ControlChange, i);
    }
    public void DropCameraChange(int i) {
        OnSendMessage(ViewEvent.CameraChange, i);
    }
    /// <summary>
    /// The string overload sets the label and the bool overload shows or hides the icon. UpdateBlur
    /// follows the same split.
    /// </summary>
    public void UpdateSound(string str) {
        TextDict["txtSound"].text = str;
    }
    public void UpdateSound(bool b) {
        ImgDict["imgSound"].gameObject.SetActive(b);
    }
    public void UpdateBlur(string str) {
        TextDict["txtBlur"].text = str;
    }
    public void UpdateBlur(bool b) {
        ImgDict["imgBlur"].gameObject.SetActive(b);
    }
    public void ShowRestart() {
        ImgDict["imgRestart"].gameObject.SetActive(true);
    }
    /// <summary>
    /// mv and sv go straight into the sliders. A Slider clamps any value outside its own range.
    /// </summary>
    public void ShowSet(float mv, float sv) {
        ImgDict["imgSet"].gameObject.SetActive(true);
        ImgDict["imgPause"].gameObject.SetActive(false);
        musicSlider.value = mv;
        soundSlider.value = sv;
    }
    public void BtnCloseSet() {
        ImgDict["imgSet"].gameObject.SetActive(false);
        ImgDict["imgPause"].gameObject.SetActive(true);
        OnSendMessage(ViewEvent.MusicVolueChange, musicSlider.value);
        OnSendMessage(ViewEvent.SoundVolueChange, soundSlider.value);
    }
}
