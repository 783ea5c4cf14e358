// The start: does Unity's part in each job and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Engine;

public class Program {
	/// <summary>
	/// Creates a named object, registered in the scene by the constructor, as parent's last child,
	/// or at top level when parent is null.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, string tag = null) {
		var g = new GameObject(name) { tag = tag };
		g.transform.SetParent(parent);
		return g;
	}

	/// <summary>
	/// Names of active children under the first active object named parent, in insertion order;
	/// throws if none is active.
	/// </summary>
	static string Shown(string parent) => string.Join(" ", GameObject.Find(parent).transform.children.Where(c => c.gameObject.activeSelf).Select(c => c.name));

	public static string LevelThankyouJob() {
		// Only the scene list is cleared; clock, PlayerPrefs and statics carry over between jobs.
		LoadScene();
		PlayerPrefs.SetInt("Coins", 250);
		PlayerPrefs.SetInt("Gems", 12);
		StoreMenuListener store = Make("Store", Make("StoreMenu", null, "StoreMenu").transform).AddComponent<StoreMenuListener>();
		store.coinsText = Make("Coins").AddComponent<Text>();
		store.gemsText = Make("Gems").AddComponent<Text>();
		LevelThankyouListener popup = Make("LevelThankyou", null, "LevelThankyou").AddComponent<LevelThankyouListener>();
		// A zero-length frame runs each script's Awake, Start and Update before the click, without
		// advancing the clock.
		Frame(0);
		popup.OnOkBtnClick();
		return $"coins {store.coinsText.text}, gems {store.gemsText.text}, popup {(bool)GameObject.FindWithTag("LevelThankyou")}";
	}

	public static string RateUsJob() {
		LoadScene();
		Transform popup = Make("RateUs", null, "RateUs").transform;
		Transform filled = Make("FilledStars", popup).transform, empty = Make("EmptyStars", popup).transform;
		// Filled images start hidden, empty ones shown; for Btn4 the test expects four filled and
		// Image5 empty.
		for (int i = 1; i <= 5; i++) {
			Make("Image" + i, filled).SetActive(false);
			Make("Image" + i, empty);
			Make("Btn" + i, popup).AddComponent<RateUsContoller>();
		}
		Frame(0);
		GameObject.Find("Btn4").GetComponent<RateUsContoller>().BtnOnClick();
		string done = $"{Shown("FilledStars")} filled, {Shown("EmptyStars")} empty";
		// Invoke calls fire only once due, so the popup is checked at 0.25 s and again at 0.5 s.
		Frame(0.25f);
		done += $", popup {(bool)GameObject.FindWithTag("RateUs")}";
		Frame(0.25f);
		// lastOpenedURL is static, so without a new OpenURL it keeps the last job's value.
		return done + $" at 0.25 s, {(bool)GameObject.FindWithTag("RateUs")} at 0.5 s, store {Application.lastOpenedURL.Split(':')[0]}";
	}

	public static string RaceHudJob(Variables.ModeType mode) {
		LoadScene();
		Variables.currentModeType = mode;
		UserPrefs.currentLevel = 2;
		// No manager survives LoadScene, so Instance creates one here.
		LevelsDataManager.Instance.doubleBetModeLevelIndex = 7;
		PlayerPrefs.SetInt("Item1Speed", 3);
		PlayerPrefs.SetInt("Item1Stamina", 2);
		Make("Player", null, "Player").AddComponent<PlayerController>().translateSpeed = 20;
		Make("Rival", null, "AINPC");
		Refrences hud = Make("Hud").AddComponent<Refrences>();
		hud.HudCanvas = hud.gameObject.AddComponent<CanvasGroup>();
		hud.WrongWayImage = Make("WrongWay").AddComponent<Image>();
		hud.CurrentSpeed = Make("Speed").AddComponent<Text>();
		hud.AIHorsesbar = new[] { Make("Bar").AddComponent<Scrollbar>() };
		hud.AIHorsesbar[0].gameObject.SetActive(false);
		hud.MapPointsMainParent = Make("MapPoints").transform;
		// The tests expect Track2 shown for career level 2, Track24 for survival and Track7 for
		// double bet.
		for (int i = 0; i < 25; i++) Make("Track" + i, hud.MapPointsMainParent);
		Frame(0);
		Frame(0.5f);
		// AIHorses may still be null, counted as 0.
		string done = $"{Shown("MapPoints")}, wrong way {hud.WrongWayImage.enabled}, {hud.CurrentSpeed.text}, rivals {hud.AIHorses?.Length ?? 0} at 0.5 s";
		Frame(0.5f);
		hud.HideHud(0, false);
		return done + $", {hud.AIHorses.Length} at 1 s, bar {hud.GetAIHorseScrollBar().gameObject.activeSelf}, raycasts {hud.HudCanvas.blocksRaycasts}";
	}

	public static void Main() {
		Console.WriteLine("Thank-you: " + LevelThankyouJob());
		Console.WriteLine("Rate us, Btn4: " + RateUsJob());
		Console.WriteLine("Race HUD, level 2: " + RaceHudJob(Variables.ModeType.CareerMode));
	}
}
