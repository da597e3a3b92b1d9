/*
 * Fills the map screen from GameData: first the player's tickets, coins and stars, then the four
 * levels with their earned and possible stars. Choosing a level stores it and lists that level's
 * maps in id order. Choosing a map stores it and shows its details. Loading looks up the scene
 * name through the map's sceneId, and the race scene then reads the stored selectedMap.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Answers the level and track selection from GameData and loads the chosen race.
/// </summary>
public class MapViewPresenter : MonoBehaviour {
    private MapView view;

    void Awake() {
        view = GetComponent<MapView>();
        view.OnMessage += OnMessage;
    }
    void Start() {
        view.txtPlayerTickets.text = GameData.Tickets.ToString();
        view.txtPlayerCoins.text = GameData.Coins.ToString();
        view.txtPlayerStars.text = GameData.AllStar().ToString();
        view.ShowSelectGameLevel(GetLevelArgs());
    }
    void OnMessage(ViewEvent e, object arg) {
        switch (e) {
            case ViewEvent.SelectedLevel:
                GameData.selectedLevel = (int)arg;
                List<MapArgs> maps = new List<MapArgs>();
                // Ids are scanned in ascending order, so the maps are listed in the same order
                // that GetMapArgs counts for index.
                for (int id = 0; id < GameData.level.Length; id++) {
                    if (GameData.level[id] == GameData.selectedLevel) {
                        maps.Add(GetMapArgs(id));
                    }
                }
                view.ShowSelectGameMapList(maps);
                break;
            case ViewEvent.SelectedMap:
                GameData.selectedMap = (int)arg;
                view.ShowSelectMap(GetMapArgs(GameData.selectedMap));
                break;
            case ViewEvent.LoadScene:
                view.Load.SetActive(true);
                // For example, map 5 has sceneId 1, so this loads view.sceneName[1].
                SceneManager.LoadScene(view.sceneName[GameData.sceneId[GameData.selectedMap]]);
                break;
            case ViewEvent.Back:
                // True leaves the map screen for the main menu; false goes back from the map list
                // to the level list.
                if ((bool)arg) {
                    view.HidePanel();
                    FindObjectOfType<MenuView>(true).ShowPanel();
                } else {
                    view.ShowSelectGameLevel(GetLevelArgs());
                }
                break;
            case ViewEvent.OpenShop:
                Sdk.OpenShop();
                break;
        }
    }
    SelectGameLevelArgs GetLevelArgs() {
        return new SelectGameLevelArgs {
            amateurCurrentStar = GameData.LevelStar(0), amateurAllStar = GameData.LevelAllStar(0),
            urbanCurrentStar = GameData.LevelStar(1), urbanAllStar = GameData.LevelAllStar(1),
            clubCurrentStar = GameData.LevelStar(2), clubAllStar = GameData.LevelAllStar(2),
            professionCurrentStar = GameData.LevelStar(3), professionAllStar = GameData.LevelAllStar(3),
            mapListID = GameData.selectedLevel
        };
    }
    MapArgs GetMapArgs(int id) {
        // A map that has never been finished has a best time of 0, which shows as 0:0:0.
        float best = GameData.GetBestTime(id);
        // index counts the earlier maps of the same level. For id 5, the first five entries of
        // level are 0, 0, 1, 1, 2, and one of them is level 2, so index is 1.
        return new MapArgs {
            id = id, index = GameData.level.Take(id).Count(lv => lv == GameData.level[id]),
            sceneId = GameData.sceneId[id], gameMode = GameData.gameMode[id], limitCar = GameData.limitCar[id],
            lockedStarNum = GameData.lockedStarNum[id], star = GameData.GetStar(id),
            locked = GameData.IsLocked(id), isPlay = !GameData.IsLocked(id),
            bestMin = (int)best / 60, bestSecond = (int)best % 60, bestMillisecond = (int)(best * 100) % 100
        };
    }
}
