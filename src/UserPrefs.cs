/// <summary>
/// Static state with no reset; the tests set and restore isAmazonBuild themselves.
/// </summary>
public static class UserPrefs {
	public static bool isAmazonBuild;
	public static bool isRatesUS;
	public static int currentLevel;
}
