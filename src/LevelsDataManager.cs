/// <summary>
/// Singleton component holding one level index; Instance creates it when absent.
/// </summary>
public class LevelsDataManager : SingeltonBase<LevelsDataManager> {
	public int doubleBetModeLevelIndex;
}
