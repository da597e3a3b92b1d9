/*
 * Shows the main menu screen, where clicks become view events and Play hides the menu before
 * sending Next. While the panel is shown, a coroutine pulses the font size of txt. ShowPanel also
 * sets Time.timeScale back to 1.
 */
using System.Collections.Generic;
using System.Collections;

using UnityEngine;
using UnityEngine.UI;
using talsario.WelrirexUI;

public class MenuView : ViewMono {
    public const string btnMore = "btnMore";
    public const string btnPlay = "btnPlay";
    public const string btnExit = "btnExit";
    public const string btnRate = "btnRate";
    public const string btnShare = "btnShare";
    public const string btnRank = "btnRank";
    public const string btnLevel = "btnLevel";
    public const string btnGetFree= "btnGetFree";
    public const string btnGame1 = "btnGame1";
    public const string txtTickets = "txtTickets";

    public Text txt;

    protected override void Awake() {
        base.Awake();
    }
    /// <summary>
    /// The presenter is added in Start rather than Awake, so it arrives after every Awake of
    /// objects loaded with the scene has run.
    /// </summary>
    void Start() {
        gameObject.AddComponent<MenuViewPresenter>();
    }
    public override void ShowPanel() {
        base.ShowPanel();
        Time.timeScale = 1;
        // The coroutine is started and stopped by name, which lets HidePanel stop it with the same
        // string.
        StartCoroutine("TextAni");
    }
    public override void HidePanel() {
        base.HidePanel();
        StopCoroutine("TextAni");
    }
    protected override bool HandButton(GameObject btn) {
        if (base.HandButton(btn)) {
            return true;
        }
        switch (btn.name) {
            case btnPlay:     
                HidePanel();
                OnSendMessage(ViewEvent.Next);
                break;
            case btnMore:
                OnSendMessage(ViewEvent.MoreGame);
                break;
            case btnExit:
                OnSendMessage(ViewEvent.Exit);
                break;
            case btnGame1:
                OnSendMessage(ViewEvent.Game1);
                break;
            case "btnGame2":
                OnSendMessage(ViewEvent.Game2);
                break;
        }
        return true;
    }
    /// <summary>
    /// Grows the font from 25 to 35 and back. time runs up or down with the frame time and is
    /// mapped over half a second by Lerp. Yielding a float waits only one frame.
    /// </summary>
    IEnumerator TextAni() {       
        float time = 0;
        bool add = false;
        txt.fontSize = 25;
        while (true) {
            if (txt.fontSize == 25) {
                add = true;
            } else if (txt.fontSize == 35) {
                add = false;
            }
            if (add) {
                time += Time.deltaTime;
            } else {
                time -= Time.deltaTime;
            }
            txt.fontSize =(int)Mathf.Lerp(25,35, time / 0.5f);
            yield return 1f;
        }
    }
}
