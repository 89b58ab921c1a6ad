/*
 * Moves the character to a destination point behind a fade to black when it enters this trigger,
 * switching UI state and camera mode between house interior and exterior.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TeleportPoint : MonoBehaviour
{
	[SerializeField]
	private Transform destinationPoint;
	[SerializeField]
	private bool ToHouseInterior;

	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Character"))
		{
			StartCoroutine (Teleport (other.transform));
		}
	}

	private IEnumerator Teleport(Transform teleportedBody)
	{
		Managers.Character.DoingAction ();

		StopCharacter (teleportedBody.gameObject);

		UIManagers.Fade.Transition ();
		// Waits until the screen is black so the jump is hidden.
		yield return UIManagers.Fade.FadeToBlack ();

		yield return new WaitForSeconds (0.25f);

		teleportedBody.position = destinationPoint.position;

		if (ToHouseInterior) {
			AnalyticsHelper.CreateEvent("ENTERED_HOUSE", new Dictionary<string, object> {{"ENTERED_HOUSE",true}});
			UIManagers.State.ToInterior ();

			Managers.Camera.FollowCharacterInside (Managers.Character.GetCharacterTransform ());

			// An interstitial ad is shown only on entering the house.
			Managers.Ads.ShowInterstitial();

		} else {
			UIManagers.State.ToExterior ();

			Managers.Camera.FollowCharacterOutside (Managers.Character.GetCharacterTransform ());
		}

		yield return new WaitForSeconds (0.25f);

		// The fade back runs as its own coroutine, so the character is released before the screen
		// is clear.
		StartCoroutine (UIManagers.Fade.FadeToTransparent ());

		Managers.Character.ActionFinished ();
	}

	private void StopCharacter(GameObject character)
	{
		character.GetComponent<Animator> ().SetFloat("Speed",0);	
		character.GetComponent<Rigidbody> ().velocity = Vector3.zero;
	}
}
