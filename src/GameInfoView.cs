/*
 * Drives the in-race heads-up display. Awake binds the named Text and Image widgets from the base
 * view's lookup tables and attaches a GameInfoViewPresenter, and the presenter-facing methods then
 * write text into those widgets. Show fills the best-lap clock and the car and lap counts, and
 * ShowLimitTime formats a time limit into one of three star labels and reveals that label. The
 * fields are public but hidden in the Inspector and are bound only in Awake, so they are null
 * until it has run.
 */
using UnityEngine;
using UnityEngine.UI;
using talsario.WelrirexUI;

public class GameInfoView : ViewMono {
    private Vector3 propPos, propScale;

    [HideInInspector]
    public Image imgFuel;
    [HideInInspector]
    public Text txtCurrentSpeed;
    [HideInInspector]
    public Text txtCarsNum;
    [HideInInspector]
    public Text txtRank;
    [HideInInspector]
    public Text txtLap;
    [HideInInspector]
    public Text txtNexteltminationTime;
    //time 
    [HideInInspector]
    public Text txtMinute;
    [HideInInspector]
    public Text txtSecond;
    [HideInInspector]
    public Text txtMilliSecond;
    //best time
    [HideInInspector]
    public Text txtBestMinute;
    [HideInInspector]
    public Text txtBestSecond;
    [HideInInspector]
    public Text txtBestMilliSecond;

    [HideInInspector]
    public Text txtFlyTime;
    [HideInInspector]
    public Text txtSafeTime;
    [HideInInspector]
    public Text txtFullTime;
	private string txtLapNum = "txtLapNum";
	private string txtThreeStar = "txtThreeStar";
	private string txtTwoStar = "txtTwoStar";
	private string txtOneStar = "txtOneStar";
    /// <summary>
    /// The name lookups come after base.Awake, and the presenter is added last. Because
    /// AddComponent runs the new component's Awake at once, any presenter code there already finds
    /// these fields bound.
    /// </summary>
    protected override void Awake() {
        base.Awake();
        imgFuel = ImgDict["imgFuel"];
        txtCurrentSpeed = TextDict["txtCurrentSpeed"];
        txtRank = TextDict["txtRank"];
        txtCarsNum = TextDict["txtCarsNum"];
        txtLap = TextDict["txtLap"];
        txtNexteltminationTime = TextDict["txtNexteltminationTime"];
        txtMinute = TextDict["txtMinute"];
        txtSecond = TextDict["txtSecond"];
        txtMilliSecond = TextDict["txtMilliSecond"];
        txtBestMinute = TextDict["txtBestMinute"];
        txtBestSecond = TextDict["txtBestSecond"];
        txtBestMilliSecond = TextDict["txtBestMilliSecond"];
        txtSafeTime = TextDict["txtSafeTime"];
        txtFlyTime = TextDict["txtFlyTime"];
        txtFullTime = TextDict["txtFullTime"];
        gameObject.AddComponent<GameInfoViewPresenter>();
    }
    /// <summary>
    /// Each float is formatted with "00", which rounds to the nearest whole number and pads to two
    /// digits, so 3.6 becomes "04". A carNum of 8 and a lapNum of 3 show as "/8" and "/3".
    /// </summary>
    public void Show(float min, float second, float millisecond, int lap, int carNum, int lapNum) {
        txtBestMinute.text = min.ToString("00") + ":";
        txtBestSecond.text = second.ToString("00") + ":";
        txtBestMilliSecond.text = millisecond.ToString("00");
        txtCarsNum.text = "/" + carNum;
		TextDict[txtLapNum].text = "/"+lapNum;
        txtLap.text = lap.ToString ();
    }
    //T index表示是几星
    public void ShowLimitTime(float time, int index) {
        int minute = (int)time / 60;
        float second = time - minute * 60;
        int second2 = (int)second;
        float millisecond = (second - second2) * 100;
        switch (index) {
            case 3:
                TextDict[txtThreeStar].text = minute.ToString("00") + ":" + second2.ToString("00") + ":" + millisecond.ToString("00");
                TextDict[txtThreeStar].gameObject.SetActive(true);
                break;
            case 2:
                TextDict[txtTwoStar].text = minute.ToString("00") + ":" + second2.ToString("00") + ":" + millisecond.ToString("00");
                TextDict[txtTwoStar].gameObject.SetActive(true);
                break;
            case 1:
                TextDict[txtOneStar].text = minute.ToString("00") + ":" + second2.ToString("00") + ":" + millisecond.ToString("00");
                TextDict[txtOneStar].gameObject.SetActive(true);
                break;
        }
    }
}
