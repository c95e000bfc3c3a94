/*
 * Holds four scene object references; its Update is empty, so no behavior runs.
 */
using UnityEngine;

public class raycastFixScript : MonoBehaviour {

public GameObject dungeonMaster;
public GameObject red;
public GameObject blue;
public GameObject mainLogo;

	public void Update () {
	}
}
