/*
 * Shows a promo popup with one randomly chosen entry each time it opens, and plays a click sound
 * for every button press it handles.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopularizeView : ViewMono {
    public Image TGIcon;
    public Image TGXc;
    public int index;
    public Sprite[] icons;
    public Sprite[] xcs;
    public string[] tgNane;

    protected override void Awake() {
        base.Awake();
        gameObject.AddComponent<PopularizeViewPresenter>();
    }

    protected override bool HandButton(GameObject btn) {
        switch (btn.name) {
            case "btnClose":
                HidePanel();
                break;
            case "btnGame3":
                OnSendMessage(ViewEvent.Game3,index);
                break;
        }
        SoundManager.Instance.PlayAudio("click");
        return true;
    }
    public override void ShowPanel() {
        base.ShowPanel();
        // Random.Range with ints excludes the upper bound, so index runs from 0 to icons.Length-1.
        // xcs and tgNane must be at least as long as icons.
        index = Random.Range(0, icons.Length);
        TGIcon.sprite = icons[index];
        TGXc.sprite = xcs[index];
        TextDict["txtTgName"].text = tgNane[index];
    }
}
