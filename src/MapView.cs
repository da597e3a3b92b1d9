/*
 * Runs a two-step track picker made of a level panel and a map panel, each slid on and off screen
 * by UIAnimation. The level panel shows star totals per level and highlights the chosen level
 * button; the map panel holds a row of scrollable cards. HandButton turns clicks into view events,
 * and the presenter calls back with ShowSelectGameLevel, ShowSelectGameMapList and ShowSelectMap
 * to fill the panels. Start caches the resting positions that every slide is computed from, so it
 * must run before any Show method. mapId is shared by the level buttons, SetMapBG and btnNext.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using talsario.WelrirexUI;

public class MapView : ViewMono {

    public const string btnBack = "btnBack";
    public const string btnGetFree = "btnGetFree";
    public const string btnGetFreeCoins = "btnGetFreeCoins";
    public const string btnPlay = "btnPlay";
    public const string btnAmateur = "btnAmateur";
    public const string btnUnLockedAmateur = "btnUnLockedAmateur";
    public const string btnUrban = "btnUrban";
    public const string btnUnLockedUrban = "btnUnLockedUrban";
    public const string btnClub = "btnClub";
    public const string btnUnLockedClub = "btnUnLockedClub";
    public const string btnProfessional = "btnProfessional";
    public const string btnUnLockedProfe = "btnUnLockedProfe";
    public const string btnUnLockedClassic = "btnUnLockedClassic";
    private string txtstarAmateur = "txtAmateurStar";
    private string txtUnLockedAmateur = "txtUnLockedAmateur";
    private string txtstarUrban = "txtUrbanStar";
    private string txtUnLockedUrban = "txtUnLockedUrban";
    private string txtstarClub = "txtClubStar";
    private string txtUnLockedClub = "txtUnLockedClub";
    private string txtstarProfessional = "txtProfessionalStar";
    private string txtUnLockedProfe = "txtUnLockedProfe";
    private string txtstarClassic = "txtClassicStar";
    private string txtUnLockedClassic = "txtUnLockedClassic";

    private string txtLimitCar = "txtLimitCar";
    private string txtBestTime = "txtBestTime";
    private string txtMapDes = "txtMapDes";
    private string imgSelectGameLevel = "imgSelectGameLevel";
    private string imgSelectGameMap = "imgSelectGameMap";
    private string imgMap = "imgMap";

    /// <summary>
    /// These are set in the Inspector. sceneName, sceneSprite, cardes, modedes and modename are
    /// indexed directly by ids from MapArgs, so each array must be long enough for every id the
    /// presenter sends.
    /// </summary>
    public GameObject carContatiner, Load;
    public RectTransform mapContainer;
    public GameObject selectMap;
    public string[] sceneName;
    public Sprite[] sceneSprite;
    public string[] cardes;
    public string[] modedes;
    public string[] modename;

    [HideInInspector]
    public Text txtPlayerTickets;
    [HideInInspector]
    public Text txtPlayerCoins;
    [HideInInspector]
    public Text txtPlayerStars;

    /// <summary>
    /// Holds the cards made by the last ShowSelectGameMapList call, in order, so a MapArgs index
    /// names a position in this list.
    /// </summary>
    private List<GameObject> mapList = new List<GameObject>();
    private RectTransform imgSelectGameLevelRct;
    private Vector3 imgSelectGameLevelPos;
    private RectTransform imgSelectGameMapRct;
    private Vector3 imgSelectGameMapPos;
    private RectTransform BtnPlayRct;
    private Vector3 imgBtnPlayFromPos;
    private Vector3 imgBtnPlayToPos;
    private int mapId;

    protected override void Awake() {
        base.Awake();
        txtPlayerTickets = TextDict["txtPlayerTickets"];
        txtPlayerCoins = TextDict["txtPlayerCoins"];
        txtPlayerStars = TextDict["txtPlayerStars"];
        gameObject.AddComponent<MapViewPresenter>();
    }
    /// <summary>
    /// The car display is hidden while the picker is open and shown again when it closes.
    /// </summary>
    public override void ShowPanel() {
        base.ShowPanel();
        carContatiner.SetActive(false);
    }
    public override void HidePanel() {
        base.HidePanel();
        carContatiner.SetActive(true);
    }
    /// <summary>
    /// Captures resting positions before any animation moves them. The imgBtnPlayFromPos image
    /// supplies the start point of the play button's slide.
    /// </summary>
    void Start() {
        imgSelectGameLevelRct = ImgDict[imgSelectGameLevel].GetComponent<RectTransform>();
        imgSelectGameLevelPos = imgSelectGameLevelRct.localPosition;
        BtnPlayRct = ButtonDict[btnPlay].GetComponent<RectTransform>();
        imgBtnPlayFromPos = ImgDict["imgBtnPlayFromPos"].GetComponent<RectTransform>().localPosition;
        imgBtnPlayToPos = BtnPlayRct.localPosition;
        imgSelectGameMapRct = ImgDict[imgSelectGameMap].GetComponent<RectTransform>();
        imgSelectGameMapPos = imgSelectGameMapRct.localPosition;
    }
    /// <summary>
    /// base.HandButton is never called here, and every click is reported as handled.
    /// </summary>
    protected override bool HandButton(GameObject btn) {
        switch (btn.name) {
            case btnPlay:
                OnSendMessage(ViewEvent.LoadScene);
                break;
            // Back tells the receiver which panel is up: false while the map list is showing, true
            // on the level panel.
            case btnBack:
                if (ImgDict[imgSelectGameMap].gameObject.activeSelf) {
                    OnSendMessage(ViewEvent.Back, false);
                } else {
                    OnSendMessage(ViewEvent.Back, true);
                }
                break;
            case "btnGetCoins":
                OnSendMessage(ViewEvent.OpenShop);
                break;
            case "btnGetTicket":
                OnSendMessage(ViewEvent.OpenShop);
                break;
            // The level buttons only move the highlight and remember the choice. Nothing is sent
            // until btnNext, which sends whichever level was highlighted last.
            case "btnMap0":
                mapId = 0;
                SetMapBG(mapId);
                break;
            case "btnMap1":
                mapId = 1;
                SetMapBG(mapId);
                break;
            case "btnMap2":
                mapId = 2;
                SetMapBG(mapId);
                break;
            case "btnMap3":
                mapId = 3;
                SetMapBG(mapId);
                break;
            case "btnNext":
                OnSendMessage(ViewEvent.SelectedLevel, mapId);
                break;
        }
        return true;
    }
    /// <summary>
    /// Hides the map list and slides the level panel in from one screen width to the right. With
    /// Screen.width 1280, a panel resting at x 0 starts at x 1280 and reaches 0 in 0.3 seconds.
    /// Each level then shows its stars as current over total.
    /// </summary>
    public void ShowSelectGameLevel(SelectGameLevelArgs sg) {

        ImgDict[imgSelectGameMap].gameObject.SetActive(false);
        Vector3 imgSelectGameLevelToPos = new Vector3(imgSelectGameLevelPos.x + Screen.width, imgSelectGameLevelPos.y, imgSelectGameLevelPos.z);
        UIAnimation.Instance.TransformPosition(imgSelectGameLevelRct, imgSelectGameLevelToPos, imgSelectGameLevelPos, 0.3f, 0, false);
        TextDict[txtstarAmateur].text = sg.amateurCurrentStar + "/" + sg.amateurAllStar;
        TextDict[txtstarUrban].text = sg.urbanCurrentStar + "/" + sg.urbanAllStar;
        TextDict[txtstarClub].text = sg.clubCurrentStar + "/" + sg.clubAllStar;
        TextDict[txtstarProfessional].text = sg.professionCurrentStar + "/" + sg.professionAllStar;
        // Moves the highlight to the level the receiver reports, which also resets mapId.
        SetMapBG(sg.mapListID);
    }
    /// <summary>
    /// Slides the level panel off to the right while the map panel enters from one screen width to
    /// the left after a 0.1 second delay. It then builds one card per MapArgs.
    /// </summary>
    public void ShowSelectGameMapList(List<MapArgs> args) {
        // Old entries are destroyed before rebuilding, so calling this again does not stack
        // duplicate cards.
        for (int i = 0; i < mapList.Count; i++) {
            Destroy(mapList[i]);
        }
        mapList.Clear();
        Vector3 fromPos = new Vector3(imgSelectGameMapPos.x - Screen.width, imgSelectGameMapPos.y, imgSelectGameMapPos.z);
        Vector3 levelToPos = new Vector3(imgSelectGameLevelPos.x + Screen.width, imgSelectGameLevelPos.y, imgSelectGameLevelPos.z);
        UIAnimation.Instance.TransformPosition(imgSelectGameLevelRct, imgSelectGameLevelRct.localPosition, levelToPos, 0.3f, 0f, true);
        UIAnimation.Instance.TransformPosition(imgSelectGameMapRct, fromPos, imgSelectGameMapPos, 0.3f, 0.1f, false);
        ImgDict[imgSelectGameLevel].gameObject.SetActive(false);
        ImgDict[imgSelectGameMap].gameObject.SetActive(true);

        // Cards sit 10 units apart, so the content width is the count times (card width plus 10).
        // Four 200-wide cards give a width of 840, and card i sits at x = i*210.
        float space = selectMap.GetComponent<RectTransform>().sizeDelta.x + 10;
        mapContainer.sizeDelta = new Vector2(args.Count * space, mapContainer.sizeDelta.y);
        for (int i = 0; i < args.Count; i++) {
            GameObject go = Instantiate(selectMap);
            go.transform.parent = mapContainer;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = new Vector3(i * (go.GetComponent<RectTransform>().sizeDelta.x + 10), 0, 0);
            MapSelect ms = go.GetComponent<MapSelect>();
            // Each card's Click is routed to MapClick, which forwards the card's id as
            // SelectedMap.
            ms.Init(args[i].id, sceneName[args[i].sceneId], modename[args[i].gameMode], args[i].star, args[i].lockedStarNum, args[i].locked);
            ms.Click += MapClick;
            mapList.Add(go);
        }
        ImgDict[imgSelectGameLevel].gameObject.SetActive(false);
        ImgDict[imgSelectGameMap].gameObject.SetActive(true);
    }
    /// <summary>
    /// The list must be built first, because the selection frame jumps to the card at args.index.
    /// The preview, best time and descriptions are then filled in, and the play button slides in
    /// from its marker over 0.2 seconds, enabled only when isPlay is true.
    /// </summary>
    public void ShowSelectMap(MapArgs args) {
        ImgDict["imgSelected"].transform.position = mapList[args.index].transform.position;
        ImgDict[imgMap].sprite = sceneSprite[args.sceneId];
        TextDict[txtBestTime].text = args.bestMin.ToString("00") + ":" +args.bestSecond.ToString("00") + ":" + args.bestMillisecond.ToString("00");
        TextDict[txtLimitCar].text = cardes[args.limitCar];
        TextDict[txtMapDes].text = modedes[args.gameMode];
        ButtonDict[btnPlay].interactable = args.isPlay;
        UIAnimation.Instance.TransformPosition(BtnPlayRct, imgBtnPlayFromPos, imgBtnPlayToPos, 0.2f, 0);
    }
    public void MapClick(int id) {
        OnSendMessage(ViewEvent.SelectedMap, id);
    }
    /// <summary>
    /// The button name is built from id, so only an id with a matching btnMapN button can be
    /// highlighted. The click cases cover ids 0 to 3.
    /// </summary>
    public void SetMapBG(int id) {
        mapId = id;
        ImgDict["imgMapbg"].transform.position = ButtonDict["btnMap" + id].transform.position;
    }
}
