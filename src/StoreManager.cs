/// <summary>
/// Holds the PlayerPrefs key under which the best score is stored.
/// </summary>
public class StoreManager {
	public const string Best_Score = "Best_Score";
}
