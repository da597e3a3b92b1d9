using System;
using UnityEngine;

/// <summary>
/// A map card in the map list; a click reports its id.
/// </summary>
public class MapSelect : ViewMono {
    public event Action<int> Click;
    private int id;

    public void Init(int id, string sceneName, string modeName, int star, int lockedStarNum, bool locked) {
        this.id = id;
        TextDict["txtSceneName"].text = sceneName;
        TextDict["txtModeName"].text = modeName;
        TextDict["txtStar"].text = star + "/3";
        TextDict["txtLockedStar"].text = lockedStarNum.ToString();
        ImgDict["imgLock"].gameObject.SetActive(locked);
    }
    protected override bool HandButton(GameObject btn) {
        Click?.Invoke(id);
        return true;
    }
}
