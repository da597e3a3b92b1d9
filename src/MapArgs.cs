/// <summary>
/// One map as the map list and its details show it; index is its place in the list.
/// </summary>
public class MapArgs {
    public int id, index, sceneId, gameMode, limitCar, lockedStarNum, star;
    public bool locked, isPlay;
    public int bestMin, bestSecond, bestMillisecond;
}
