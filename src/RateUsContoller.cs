/*
 * Runs a rate-us dialog: clicking a star button lights that many stars, and half a second later
 * logs the rating, opens a store page and destroys the dialog.
 */
using UnityEngine;

public class RateUsContoller : MonoBehaviour {
	GameObject filledStarsPanel;
	GameObject emptyStarsPanel;

	// Use this for initialization
	void Start () {
		filledStarsPanel = GameObject.Find ("FilledStars");
		emptyStarsPanel = GameObject.Find ("EmptyStars");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BtnOnClick()
	{
		string btnname=this.name;
		// The button's name must end in a digit, e.g. a button named Star4 fills Image1 to Image4;
		// a non-digit gives -1 and fills none.
		int totalToFill=(int)System.Char.GetNumericValue(btnname[btnname.Length-1]);


		for(int i = 1 ; i<=totalToFill ;i++)
		{
			string starName="Image"+i;
			filledStarsPanel.transform.FindChild (starName).gameObject.SetActive(true);
		}

		for(int i = 1 ; i<=totalToFill ;i++)
		{
			string starName="Image"+i;
			emptyStarsPanel.transform.FindChild (starName).gameObject.SetActive(false);
		}
		    // The delay lets the filled stars show before the store page opens.
		    Invoke ("RateUs", 0.5f);
            Variables.neverRateUs = true;
	}

	void RateUs()
	{
		 SingeltonBase<GAManager>.Instance.LogDesignEvent ("RateUS:Rate");
		if(UserPrefs.isAmazonBuild==true)
		{
			Application.OpenURL("amzn://apps/android?p=com.brilaro.dog.race.stunts");
		}
		else
		{
			Application.OpenURL("market://details?id=com.brilaro.dog.race.stunts");
		}
		UserPrefs.isRatesUS = true;
		Destroy (GameObject.FindWithTag ("RateUs"));
	}

	void sendRateUsCall()
	{
		Debug.Log ("sendRateUsCall");
		Application.OpenURL("market://details?id=com.brilaro.dog.race.stunts");
	}
}
