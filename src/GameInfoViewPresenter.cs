/*
 * Sets the Race's lap and car counts from the map table at Start, then every frame copies the race
 * time, speed, rank and the fly, safe and nitro timers into the view's texts. When the lap number
 * changes, it redraws the lap line with the stored best time. When the Race reports that it has
 * finished, it stops updating and works out the stars and coins. It then stores a better best time
 * or star count, adds the coins and shows the results view.
 */
using UnityEngine;

/// <summary>
/// Feeds the race display from the Race; at the finish, scores and saves the race.
/// </summary>
public class GameInfoViewPresenter : MonoBehaviour {
    private GameInfoView view;
    private Race race;
    private int lap;
    /// <summary>
    /// Once this is set, Update returns at once, so Finish runs a single time and the texts keep
    /// the final values.
    /// </summary>
    private bool over;

    void Awake() {
        view = GetComponent<GameInfoView>();
    }
    void Start() {
        int id = GameData.selectedMap;
        race = FindObjectOfType<Race>(true);
        race.lapNum = GameData.lapNum[id];
        race.carNum = GameData.carNum[id];
        ShowLap();
        for (int n = 1; n <= 3; n++) {
            view.ShowLimitTime(GameData.starTime[id, n - 1], n);
        }
    }
    void ShowLap() {
        float best = GameData.GetBestTime(GameData.selectedMap);
        lap = race.lap;
        // For a best time of 83.5, this shows 1 minute, 23 seconds and 50 hundredths.
        view.Show((int)best / 60, (int)best % 60, (int)(best * 100) % 100, lap, race.carNum, race.lapNum);
    }
    void Update() {
        if (over) {
            return;
        }
        view.txtMinute.text = ((int)race.time / 60).ToString("00") + ":";
        view.txtSecond.text = ((int)race.time % 60).ToString("00") + ":";
        view.txtMilliSecond.text = ((int)(race.time * 100) % 100).ToString("00");
        view.txtCurrentSpeed.text = ((int)race.speed).ToString();
        view.txtRank.text = race.rank.ToString();
        view.txtFlyTime.text = ((int)race.flyTime).ToString("00");
        view.txtSafeTime.text = ((int)race.safeTime).ToString("00");
        view.txtFullTime.text = ((int)race.nosTime).ToString("00");
        if (race.lap != lap) {
            ShowLap();
        }
        if (race.finished) {
            Finish();
        }
    }
    // A star for each star time the race is within; a coin for each whole second of fly, nitro
    // and safe time.
    void Finish() {
        over = true;
        int id = GameData.selectedMap;
        OverArgs oa = new OverArgs();
        for (int n = 1; n <= 3; n++) {
            // Later thresholds overwrite earlier ones, so the highest one met wins. With 20, 16
            // and 13.55, a 15-second race scores 2 stars and a 21-second race scores 0.
            if (race.time <= GameData.starTime[id, n - 1]) {
                oa.star = n;
            }
        }
        oa.rank = race.rank;
        oa.minute = (int)race.time / 60;
        oa.second = (int)race.time % 60;
        oa.millisecond = (int)(race.time * 100) % 100;
        oa.flyTime = oa.flyCoins = (int)race.flyTime;
        oa.NosTime = oa.NosCoins = (int)race.nosTime;
        oa.safeTime = oa.safeCoins = (int)race.safeTime;
        oa.allCoins = oa.flyCoins + oa.NosCoins + oa.safeCoins;
        float best = GameData.GetBestTime(id);
        // A stored best time of 0 means no race has been finished on this map yet.
        if (best == 0 || race.time < best) {
            GameData.SetBestTime(id, race.time);
        }
        if (oa.star > GameData.GetStar(id)) {
            GameData.SetStar(id, oa.star);
        }
        GameData.Coins += oa.allCoins;
        FindObjectOfType<OverView>(true).Show(oa);
    }
}
