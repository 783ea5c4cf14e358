/// <summary>
/// Static current mode and a flag; RaceHudJob sets the mode before each run.
/// </summary>
public static class Variables {
	public enum ModeType { CareerMode, SurvivalMode, DoubleBetMode }
	public static ModeType currentModeType;
	public static bool neverRateUs;
}
