/*
 * Floor tile that is claimed by whatever essence lies along Vector3.back from it, using the tag of
 * the first collider the ray hits. A red or blue claim adds one to the score of the moveScript on
 * the hit collider's parent and spawns the matching captured effect. A red claim also plays a
 * short sound.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class floorScript : MonoBehaviour
{
	public GameObject capturedRed;

	public GameObject capturedBlue;

	public floorScript()
	{
	}

	public void Update()
	{
		RaycastHit hitInfo = default(RaycastHit);
		if (Physics.Raycast(transform.position, Vector3.back, out hitInfo, float.PositiveInfinity))
		{
			// The object name holds the owner, so a tile that stays under the same colour scores
			// once rather than every frame.
			if (hitInfo.collider.tag == "redEssence" && name != "red")
			{
				hitInfo.collider.transform.parent.GetComponent<moveScript>().score = hitInfo.collider.transform.parent.GetComponent<moveScript>().score + 1;
				name = "red";
				GetComponent<SpriteRenderer>().color = new Color(1f, 0.3f, 0.3f, 0.95f);
				UnityEngine.Object.Instantiate(capturedRed, transform.position, capturedRed.transform.rotation);
				StartCoroutine(PlaySound());
			}
			if (hitInfo.collider.tag == "blueEssence" && name != "blue")
			{
				hitInfo.collider.transform.parent.GetComponent<moveScript>().score = hitInfo.collider.transform.parent.GetComponent<moveScript>().score + 1;
				name = "blue";
				GetComponent<SpriteRenderer>().color = new Color(0.3f, 0.3f, 1f, 0.95f);
				UnityEngine.Object.Instantiate(capturedBlue, transform.position, capturedBlue.transform.rotation);
			}
			// A black claim recolours the tile but gives no score and spawns no effect.
			if (hitInfo.collider.tag == "blackEssence1" && name != "black")
			{
				name = "black";
				GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0.95f);
			}
		}
	}

	public IEnumerator PlaySound()
	{
		// Starts 0.27 seconds into the clip and stops 0.2 seconds later, so only that slice is
		// heard.
		GetComponent<AudioSource>().time = 0.27f;
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.2f);
		GetComponent<AudioSource>().Stop();
	}
}
