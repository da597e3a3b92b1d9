// Unity's part: builds each scene as Unity would load it, with the names that src/ looks up.
// Objects held by inspector fields are named after the field; sprites are blank.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
    public static int loads;

    public static void Build(string name) {
        loads++;
        // Any name other than GameData.menuScene builds the race scene, so an unknown name still
        // gets the race objects.
        if (name == GameData.menuScene) {
            BuildMenu();
        } else {
            BuildRace();
        }
        // Both scenes get this promotion view and the sound manager, built after the scene's own
        // objects.
        PopularizeView pop = View<PopularizeView>("PopularizeView");
        pop.TGIcon = Img(pop.gameObject, "TGIcon");
        pop.TGXc = Img(pop.gameObject, "TGXc");
        Txt(pop.gameObject, "txtTgName");
        Btn(pop.gameObject, "btnClose", "btnGame3");
        // One two-sprite array is shared by both icons and xcs, and its length matches the two
        // names in tgNane.
        pop.icons = pop.xcs = new[] { new Sprite(), new Sprite() };
        pop.tgNane = new[] { "Bike Rally", "Truck Trials" };

        SoundManager sound = View<SoundManager>("SoundManager");
        sound.clips = new[] { new AudioClip { name = "click" } };
        // The clips are set before the root is activated, so the SoundManager already has them
        // when it wakes.
        sound.gameObject.SetActive(true);
    }

    static void BuildMenu() {
        // The car container sits at the scene root, not under a view, and is handed to MapView at
        // the end of BuildMenu.
        GameObject cars = Node(null, "carContatiner");
        MenuView menu = View<MenuView>("MenuView");
        menu.txt = Txt(menu.gameObject, "txt");
        menu.txt.text = "Street Racing";
        Btn(menu.gameObject, "btnPlay", "btnMore", "btnExit", "btnGame1", "btnGame2");
        // Only the menu is shown at the start, while MapView stays inactive.
        menu.gameObject.SetActive(true);

        MapView map = View<MapView>("MapView");
        GameObject m = map.gameObject;
        Txt(m, "txtPlayerTickets", "txtPlayerCoins", "txtPlayerStars");
        Btn(m, "btnBack", "btnGetCoins", "btnGetTicket");
        // Load starts hidden.
        map.Load = Node(m, "Load", false);
        GameObject levels = Img(m, "imgSelectGameLevel").gameObject;
        Img(levels, "imgMapbg");
        string[] stars = { "txtAmateurStar", "txtUrbanStar", "txtClubStar", "txtProfessionalStar" };
        // Builds btnMap0 to btnMap3 at x = 0, 200, 400 and 600, each holding the star text from
        // the same index of stars.
        for (int i = 0; i < 4; i++) {
            GameObject btn = Btn(levels, "btnMap" + i);
            btn.transform.localPosition = new Vector3(200 * i, 0, 0);
            Txt(btn, stars[i]);
        }
        Btn(levels, "btnNext");
        // The map list starts inactive, so level selection is what shows first inside MapView.
        GameObject list = Img(m, "imgSelectGameMap", false).gameObject;
        map.mapContainer = Node(list, "mapContainer").GetComponent<RectTransform>();
        Img(list, "imgSelected");
        Img(list, "imgMap");
        Img(list, "imgBtnPlayFromPos").transform.localPosition = new Vector3(0, -300, 0);
        Txt(list, "txtBestTime", "txtLimitCar", "txtMapDes");
        Btn(list, "btnPlay");

        // With no parent the card is a root object, and the Image added by Btn gives it the
        // RectTransform that is sized here.
        GameObject card = Btn(null, "selectMap");
        card.GetComponent<RectTransform>().sizeDelta = new Vector2(200, 100);
        Txt(card, "txtSceneName", "txtModeName", "txtStar");
        // The lock image carries its own locked-star text as a child.
        Txt(Img(card, "imgLock").gameObject, "txtLockedStar");
        // Out of the scene, as a prefab asset: Awake waits for each copy.
        Object.Destroy(card);
        card.AddComponent<MapSelect>();

        map.carContatiner = cars;
        map.selectMap = card;
        // sceneName and sceneSprite both hold four entries, and modedes and modename both hold
        // two.
        map.sceneName = new[] { "Desert", "Harbor", "Snow", "Forest" };
        map.sceneSprite = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        map.cardes = new[] { "Any car", "Sports cars", "Muscle cars", "Supercars" };
        map.modedes = new[] { "Finish first", "Beat the clock" };
        map.modename = new[] { "Race", "Time trial" };
    }

    static void BuildRace() {
        // The Race object is what the pause presenter finds by type when it applies blur, camera
        // and control changes.
        Node(null, "Race").AddComponent<Race>();
        GameView game = View<GameView>("GameView");
        Btn(game.gameObject, "btnSteerLeft", "btnSteerRight", "btnFullG", "btnBrakeG", "btnCamera", "btnPause");
        game.gameObject.SetActive(true);

        GameInfoView info = View<GameInfoView>("GameInfoView");
        GameObject i = info.gameObject;
        Img(i, "imgFuel");
        Txt(i, "txtCurrentSpeed", "txtRank", "txtCarsNum", "txtLap", "txtLapNum", "txtNexteltminationTime", "txtMinute", "txtSecond",
            "txtMilliSecond", "txtBestMinute", "txtBestSecond", "txtBestMilliSecond", "txtFlyTime", "txtSafeTime", "txtFullTime");
        // The three star texts start hidden.
        foreach (string name in new[] { "txtOneStar", "txtTwoStar", "txtThreeStar" }) {
            Txt(i, name).gameObject.SetActive(false);
        }
        i.SetActive(true);

        PauseView pause = View<PauseView>("PauseView");
        GameObject p = pause.gameObject;
        Btn(p, "btnResume");
        // Load starts hidden, and the pause presenter shows it just before loading a scene.
        pause.Load = Node(p, "Load", false);
        Btn(Img(p, "imgPause").gameObject, "btnMenu", "btnRestart", "btnShowSet", "btnGame1", "btnGame2", "btnLevel", "btnRank");
        // The settings panel starts inactive and holds the sound and blur toggles, the dropdowns
        // and the sliders.
        GameObject set = Img(p, "imgSet", false).gameObject;
        Btn(set, "btnCloseSet");
        foreach (string name in new[] { "Sound", "Blur" }) {
            // Each toggle is built as btnX holding imgX and txtX, for example btnSound, imgSound
            // and txtSound.
            GameObject btn = Btn(set, "btn" + name);
            Img(btn, "img" + name);
            Txt(btn, "txt" + name);
        }
        pause.dropCamera = Node(set, "dropCamera").AddComponent<Dropdown>();
        pause.dropControl = Node(set, "dropControl").AddComponent<Dropdown>();
        pause.musicSlider = Node(set, "musicSlider").AddComponent<Slider>();
        pause.soundSlider = Node(set, "soundSlider").AddComponent<Slider>();

        OverView over = View<OverView>("OverView");
        GameObject o = over.gameObject;
        Txt(o, "txtRank", "txtTime", "txtFlyTime", "txtFlyCoins", "txtNitroTime", "txtNitroCoins", "txtSafeTime", "txtSafeCoins", "txtCoins");
        Btn(o, "btnRank", "btnLevel", "btnRate", "btnShare", "btnRestart", "btnNext", "btnGame1", "btnGame2");
        Btn(Img(o, "imgRate").gameObject, "btnRate2", "btnClose");
        // Three Images, all named "stars", are made fully transparent with new Color(), which is
        // 0,0,0,0.
        over.stars = new Image[3];
        for (int n = 0; n < 3; n++) {
            over.stars[n] = Img(o, "stars");
            over.stars[n].color = new Color();
        }
    }

    // A view's root is built inactive, so its Awake waits until its fields are set and it shows.
    static T View<T>(string name) where T : Component, new() {
        return Node(null, name, false).AddComponent<T>();
    }
    /// <summary>
    /// A null parent leaves the object at the scene root, and active defaults to true.
    /// </summary>
    static GameObject Node(GameObject parent, string name, bool active = true) {
        GameObject go = new GameObject(name);
        if (parent != null) {
            go.transform.parent = parent.transform;
        }
        go.SetActive(active);
        return go;
    }
    static Image Img(GameObject parent, string name, bool active = true) {
        return Node(parent, name, active).AddComponent<Image>();
    }
    /// <summary>
    /// Returns only the last Text made, or null when no names are given.
    /// </summary>
    static Text Txt(GameObject parent, params string[] names) {
        Text txt = null;
        foreach (string name in names) {
            txt = Node(parent, name).AddComponent<Text>();
        }
        return txt;
    }
    /// <summary>
    /// Each name gets an Image and then a Button, and the last one is returned, or null for no
    /// names.
    /// </summary>
    static GameObject Btn(GameObject parent, params string[] names) {
        GameObject btn = null;
        foreach (string name in names) {
            btn = Img(parent, name).gameObject;
            btn.AddComponent<Button>();
        }
        return btn;
    }
}
