// Stand-in for the analytics manager, whose service can't be had here: logs each event.
using UnityEngine;

public class GAManager : SingeltonBase<GAManager> {
	public void LogDesignEvent(string eventName) => Debug.Log ("GA: " + eventName);
}
