/*
 * Gives each screen lookup tables of the texts, images and buttons on its own object and its
 * children, keyed by GameObject name. The tables are filled in Awake and include inactive objects.
 * Awake then wires every button's click to HandButton. Subclasses override HandButton to decide
 * what a click means and call OnSendMessage, which raises OnMessage for the presenter that
 * subscribed to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of every screen: finds its texts, images and buttons by name and turns clicks into events
/// for its presenter.
/// </summary>
public class ViewMono : MonoBehaviour {
    protected Dictionary<string, Text> TextDict = new Dictionary<string, Text>();
    protected Dictionary<string, Image> ImgDict = new Dictionary<string, Image>();
    protected Dictionary<string, Button> ButtonDict = new Dictionary<string, Button>();

    public event Action<ViewEvent, object> OnMessage;

    protected virtual void Awake() {
        foreach (Text txt in GetComponentsInChildren<Text>(true)) {
            // When two objects share a name, the one found later overwrites the earlier one, so
            // only the last one is kept.
            TextDict[txt.gameObject.name] = txt;
        }
        foreach (Image img in GetComponentsInChildren<Image>(true)) {
            ImgDict[img.gameObject.name] = img;
        }
        foreach (Button btn in GetComponentsInChildren<Button>(true)) {
            ButtonDict[btn.gameObject.name] = btn;
        }
        InitPanel();
    }
    protected virtual void InitPanel() {
        foreach (Button btn in ButtonDict.Values) {
            btn.onClick.AddListener(() => HandButton(btn.gameObject));
        }
    }
    protected virtual bool HandButton(GameObject btn) {
        return false;
    }
    public virtual void ShowPanel() {
        gameObject.SetActive(true);
    }
    public virtual void HidePanel() {
        gameObject.SetActive(false);
    }
    protected void OnSendMessage(ViewEvent e, object arg = null) {
        OnMessage?.Invoke(e, arg);
    }
}
