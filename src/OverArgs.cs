/// <summary>
/// A finished race: stars, rank, time, and the seconds and coins of each category.
/// </summary>
public class OverArgs {
    public int star, rank;
    public int minute, second, millisecond;
    public int flyTime, flyCoins, NosTime, NosCoins, safeTime, safeCoins, allCoins;
}
