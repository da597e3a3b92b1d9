/*
 * Shows the race results screen. Show opens the panel, writes the rank, the finishing time and the
 * time and coin rewards for each category, and lights one star image per earned star. Clicks map
 * straight to view events, except btnClose, which only hides the rating popup held in imgRate.
 */
using UnityEngine;
using UnityEngine.UI;

public class OverView :ViewMono {
    private string txtRank = "txtRank";
    private string txtTime = "txtTime";
    private string txtFlyTime = "txtFlyTime";
    private string txtFlyCoins = "txtFlyCoins";
    private string txtNitroTime = "txtNitroTime";
    private string txtNitroCoins = "txtNitroCoins";
    private string txtSafeTime = "txtSafeTime";
    private string txtSafeCoins = "txtSafeCoins";
    private string txtCoins = "txtCoins";
    [HideInInspector]
    public Image imgRate;
    /// <summary>
    /// Assigned in the Inspector. Show indexes it up to oa.star minus one, so it needs at least as
    /// many entries as the highest star count.
    /// </summary>
    public Image[] stars;
    protected override void Awake() {
        base.Awake();
        imgRate = ImgDict["imgRate"];
        gameObject.AddComponent<OverViewPresenter>();
    }
    /// <summary>
    /// base.HandButton is never called here. The rating buttons btnRate and btnRate2 send the same
    /// Rate event.
    /// </summary>
    protected override bool HandButton(GameObject btn) {
        switch (btn.name) {
            case "btnRank":
                OnSendMessage(ViewEvent.Rank);
                break;
            case "btnLevel":
                OnSendMessage(ViewEvent.Achievement);
                break;
            case "btnRate":
                OnSendMessage(ViewEvent.Rate);
                break;
            case "btnShare":
                OnSendMessage(ViewEvent.Share);
                break;
            case "btnRestart":
                OnSendMessage(ViewEvent.Restart);
                break;
            case "btnNext":
                OnSendMessage(ViewEvent.Next);
                break;
            case "btnGame1":
                OnSendMessage(ViewEvent.Game1); 
                break;
            case "btnGame2":
                OnSendMessage(ViewEvent.Game2);
                break;
            case "btnClose":
                imgRate.gameObject.SetActive(false);
                break;
            case "btnRate2":
                OnSendMessage(ViewEvent.Rate);
                break;
        }
        return true;
    }
    public void Show(OverArgs oa) {
        ShowPanel();
        // Stars are counted from the first image, so an oa.star of 2 turns stars[0] and stars[1]
        // white.
        for (int i = 0; i < oa.star; i++) {
            stars[i].color = Color.white;
        }
        TextDict[txtRank].text = oa.rank.ToString();
        // Uses the same two-digit mm:ss:hh layout as the in-race clock. The other time fields show
        // whole values padded to two digits.
        TextDict[txtTime].text = oa.minute.ToString("00") + ":" + oa.second.ToString("00") + ":" + oa.millisecond.ToString("00");
        TextDict[txtFlyTime].text = oa.flyTime.ToString("00");
        TextDict[txtFlyCoins].text = oa.flyCoins.ToString();
        TextDict[txtNitroTime].text = oa.NosTime.ToString("00");
        TextDict[txtNitroCoins].text = oa.NosCoins.ToString();
        TextDict[txtSafeTime].text = oa.safeTime.ToString("00");
        TextDict[txtSafeCoins].text = oa.safeCoins.ToString();
        TextDict[txtCoins].text = oa.allCoins.ToString();
    }
}
