/*
 * When created, refreshes the coin and gem display of the tagged store menu if one exists; OK
 * destroys the tagged thank-you object.
 */
using UnityEngine;

public class LevelThankyouListener : MonoBehaviour {

    void Awake()
    {
        if (GameObject.FindGameObjectWithTag("StoreMenu"))
        {
            GameObject.FindGameObjectWithTag("StoreMenu").GetComponentInChildren<StoreMenuListener>().UpdateCoinsGems();
        }
    }
	
    public void OnOkBtnClick()
    {

        Destroy(GameObject.FindWithTag("LevelThankyou"));
    }
}
