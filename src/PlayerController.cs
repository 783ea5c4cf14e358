/*
 * Component that holds a single public speed value and no behaviour.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	public float translateSpeed;
}
