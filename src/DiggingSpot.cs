/*
 * Resolves a dig on a spawned spot. It creates a copy of the stored content, adds that content's
 * DigableItemId to the inventory, broadcasts an event picked by SpotType and hands the spot to the
 * environment manager. InitializeDiggingSpot has to run first, because SpotDigged reads all three
 * fields.
 */
using UnityEngine;
using System;

public class DiggingSpot : MonoBehaviour {

	public int SpawnNumber;
	public GameObject SpotContent;
	public string SpotType;

	public GameObject SpotDigged (){
		GameObject spotParticle = Instantiate (SpotContent);
		if (SpotType.Equals ("RANDOM_ITEM")) {
			Managers.Inventory.AddItem(SpotContent.GetComponent<DigableItem>().DigableItemId);
			Messenger.Broadcast ("ITEM_DIGGED");
			Managers.Environment.SpotDigged (this);
		} else if (SpotType.Equals ("MAP_ITEM")) {
			Managers.Inventory.AddItem(SpotContent.GetComponent<DigableItem>().DigableItemId);
			Messenger.Broadcast ("MAP_ITEM_DIGGED");
			Managers.Environment.SpotDigged (this);
		} else{
			Managers.Inventory.AddItem(SpotContent.GetComponent<DigableItem>().DigableItemId);
			Messenger.Broadcast ("QUEST_ITEM_DIGGED");
			Managers.Environment.SpotDigged (this);
		}
		return spotParticle;
	}

	public void InitializeDiggingSpot (int spawnNumber, GameObject content, string spotType) {
		SpawnNumber = spawnNumber;
		SpotContent = content;
		SpotType = spotType;
	}

}
