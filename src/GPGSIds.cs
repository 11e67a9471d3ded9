/// <summary>
/// Holds compile-time string constants for achievement and leaderboard identifiers, so callers can
/// use a field name instead of repeating a literal.
/// </summary>
public static class GPGSIds {
    /// <summary>
    /// Each const value is compiled into the code that uses it, so callers in other assemblies must
    /// be rebuilt after a string here changes.
    /// </summary>
    public const string achievement_3 =
        "ACHIEVEMENT_3_ID"; // <GPGSID>
    public const string achievement_4 =
        "ACHIEVEMENT_4_ID"; // <GPGSID>
    public const string achievement_5 =
        "ACHIEVEMENT_5_ID"; // <GPGSID>
    public const string achievement_6 =
        "ACHIEVEMENT_6_ID"; // <GPGSID>
    public const string achievement_7 =
        "ACHIEVEMENT_7_ID"; // <GPGSID>
    public const string achievement_8 =
        "ACHIEVEMENT_8_ID"; // <GPGSID>
    public const string achievement_9 =
        "ACHIEVEMENT_9_ID"; // <GPGSID>
    public const string achievement_10 =
        "ACHIEVEMENT_10_ID"; // <GPGSID>
    /// <summary>
    /// This is the only leaderboard identifier among the achievement ones.
    /// </summary>
    public const string leaderboard_best_score =
        "LEADERBOARD_BEST_SCORE_ID"; // <GPGSID>
    public const string achievement_1 =
        "ACHIEVEMENT_1_ID"; // <GPGSID>
    public const string achievement_2 =
        "ACHIEVEMENT_2_ID"; // <GPGSID>
}
