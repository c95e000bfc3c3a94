/*
 * Spins the object about its z axis at speed degrees per second, 2 by default.
 */
using UnityEngine;

public class rotateScript : MonoBehaviour {

public int speed = 2;

public void Update () {
  transform.Rotate (0, 0, Time.deltaTime * speed);

}
}
