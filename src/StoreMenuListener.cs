/*
 * Copies the stored coin and gem counts into the two text fields; missing keys show 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreMenuListener : MonoBehaviour {
	public Text coinsText;
	public Text gemsText;

	public void UpdateCoinsGems()
	{
		coinsText.text = PlayerPrefs.GetInt ("Coins").ToString ();
		gemsText.text = PlayerPrefs.GetInt ("Gems").ToString ();
	}
}
