/// <summary>
/// The level panel: earned and all stars of each of the four levels, and the chosen level.
/// </summary>
public class SelectGameLevelArgs {
    public int amateurCurrentStar, amateurAllStar;
    public int urbanCurrentStar, urbanAllStar;
    public int clubCurrentStar, clubAllStar;
    public int professionCurrentStar, professionAllStar;
    public int mapListID;
}
