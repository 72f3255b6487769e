public class GameManager
{
    /// <summary>
    /// One shared instance, so setingchose survives scene loads; the tests reset it.
    /// </summary>
    public static GameManager instance = new GameManager();

    // true: steering wheel; false: left and right buttons
    public bool setingchose;
}
