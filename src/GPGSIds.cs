/// <summary>
/// Groups constant identifier strings for five achievements and one highest-score leaderboard,
/// readable by field name from a single static class.
/// </summary>
public static class GPGSIds {
    public const string achievement_5 = "YOUR_ACHIEVEMENT_5_ID";
    public const string leaderboard_highest_score = "YOUR_LEADERBOARD_HIGHEST_SCORE_ID";
    public const string achievement_1 = "YOUR_ACHIEVEMENT_1_ID";
    public const string achievement_2 = "YOUR_ACHIEVEMENT_2_ID";
    public const string achievement_3 = "YOUR_ACHIEVEMENT_3_ID";
    public const string achievement_4 = "YOUR_ACHIEVEMENT_4_ID";
}
