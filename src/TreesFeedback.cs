/*
 * Pools the halo objects found under HalosParent. GetHalo pops one, or returns null once all are
 * out; ReturnHalo pushes it back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TreesFeedback : MonoBehaviour
{
	[SerializeField]
	private Transform HalosParent;
	private Stack<GameObject> Halos = new Stack<GameObject>();

	public void SetAvailableHalos()
	{
		for (int i = 0; i < HalosParent.childCount; i++) {
			Halos.Push (HalosParent.GetChild (i).gameObject);
		}
	}

	public GameObject GetHalo()
	{
		if (Halos.Count > 0) {
			return Halos.Pop ();
		}

		return null;
	}

	public void ReturnHalo(GameObject halo)
	{
		Halos.Push (halo);
	}


}
