/// <summary>
/// Flags the scenes share: adMobBool asks the main menu for an interstitial; time is false while
/// passengers walk to the train.
/// </summary>
public static class GameManager
{
    public static bool adMobBool;
    public static bool time = true;
}
