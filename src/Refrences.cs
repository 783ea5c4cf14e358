/*
 * Holds scene references for a race HUD and track. Awake collects the route containers under
 * MapPointsMainParent and keeps only the one for the current mode active: the career level, index
 * 24 in survival, or the double-bet level. Start finds the player by tag and computes a speed
 * factor, and AI horses are found by tag one second later. Update shows the player's speed each
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Refrences : SingeltonBase<Refrences> {
	[HideInInspector]
	public GameObject Player;
	PlayerController playerBody;
	[HideInInspector]
	public GameObject[] AIHorses;
	public Image WrongWayImage;
	public Image PerfectJumpImage;
	public Transform MapPointsMainParent;
	[HideInInspector]
	public Transform[] MapPointsParent;
	public Scrollbar PlayerDistancebar;
	public Scrollbar[] AIHorsesbar;
	int ScrollbarCount;
	public GameObject LevelSucessfullEffect;
	public CanvasGroup HudCanvas;
	public int numberOfPerfectJumps;
	public Text CurrentSpeed;
	[HideInInspector]
    public int Lap;
	int speedFactor;
    public RectTransform pushButton;
    public RectTransform easyButton;
	void Awake(){
        if (Variables.currentModeType == Variables.ModeType.SurvivalMode) {
            Lap = 1;
		}
		WrongWayImage.enabled = false;
		numberOfPerfectJumps = 0;
		// The new array holds the direct children in sibling order, so index i means the i-th
		// child route.
		MapPointsParent=GetPath (MapPointsMainParent,MapPointsParent);
        if (Variables.currentModeType == Variables.ModeType.CareerMode) {
            for (int i = 0; i < MapPointsParent.Length; i++) {
                if (i != UserPrefs.currentLevel) {
                    MapPointsParent [i].gameObject.SetActive (false);
                }
            }
        }else if (Variables.currentModeType == Variables.ModeType.SurvivalMode) {
            for (int i = 0; i < MapPointsParent.Length; i++) {
                if (i != 24) {
                    MapPointsParent [i].gameObject.SetActive (false);
                }
            }
		}else if (Variables.currentModeType == Variables.ModeType.DoubleBetMode) {
            for (int i = 0; i < MapPointsParent.Length; i++) {
                if (i != LevelsDataManager.Instance.doubleBetModeLevelIndex) {
                    MapPointsParent [i].gameObject.SetActive (false);
                }
            }
        }
		// Starting at -1 makes the first GetAIHorseScrollBar call use index 0.
		ScrollbarCount = -1;
	}

	void Start () {
		Player = GameObject.FindWithTag ("Player");
		playerBody = Player.GetComponent<PlayerController> ();
		// Until InvokeStart runs, AIHorses keeps whatever was assigned before.
		Invoke ("InvokeStart",1f);
		// PlayerPrefs.GetInt returns 0 for a missing key.
		speedFactor = PlayerPrefs.GetInt ("Item1Speed") + PlayerPrefs.GetInt ("Item1Stamina");
		Shader.WarmupAllShaders ();
	}

	void InvokeStart(){
		AIHorses=GameObject.FindGameObjectsWithTag("AINPC");
	}

	public Transform[] GetPath(Transform Parent,Transform[] childs){
		childs=new Transform[Parent.childCount];
		for (int i = 0; i < Parent.childCount; i++) {
			childs [i] = Parent.GetChild (i);
		}
		return childs;
	}

	public void HideHud(int number,bool value){
		HudCanvas.blocksRaycasts = value;
	}

	public Scrollbar GetAIHorseScrollBar(){
		// Each call activates and returns the next bar, so callers can take at most
		// AIHorsesbar.Length bars.
		ScrollbarCount++;
		AIHorsesbar [ScrollbarCount].gameObject.SetActive (true);
		return AIHorsesbar [ScrollbarCount];
	}
    int speed;
	void Update(){
		speed = (int)Mathf.Round (playerBody.translateSpeed);
		if (CurrentSpeed != null) {
			// For example, translateSpeed 12.4 rounds to 12, and with speedFactor 5 the text reads
			// 18 Km/h.
			CurrentSpeed.text = (speed * speedFactor*0.3f).ToString () + " Km/h";
		}
	}
}
