/*
 * Runs each job and compares the exact summary text, so changes to the start's formatting or to
 * the scripts' effects fail here. The rate-us test sets the static Amazon flag and clears it again
 * so later runs see the default.
 */
using Xunit;
using static Program;

public class JobTests {
	[Fact]
	public void ThankyouPopup() => Assert.Equal("coins 250, gems 12, popup False", LevelThankyouJob());

	[Fact]
	public void RateUsPopup() {
		Assert.Equal("Image1 Image2 Image3 Image4 filled, Image5 empty, popup True at 0.25 s, False at 0.5 s, store market", RateUsJob());
		UserPrefs.isAmazonBuild = true;
		Assert.EndsWith("store amzn", RateUsJob());
		UserPrefs.isAmazonBuild = false;
	}

	[Fact]
	public void RaceHud() {
		Assert.Equal("Track2, wrong way False, 30 Km/h, rivals 0 at 0.5 s, 1 at 1 s, bar True, raycasts False", RaceHudJob(Variables.ModeType.CareerMode));
		Assert.StartsWith("Track24,", RaceHudJob(Variables.ModeType.SurvivalMode));
		Assert.StartsWith("Track7,", RaceHudJob(Variables.ModeType.DoubleBetMode));
		// The job took the only bar.
		Assert.Throws<System.IndexOutOfRangeException>(() => Refrences.Instance.GetAIHorseScrollBar());
	}
}
