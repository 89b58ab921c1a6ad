/*
 * Holds an item's id, name, type and rarity, built either from plain values or from a LitJson
 * object read by the key names below.
 */
using UnityEngine;
using LitJson;

public class GameItem
{
	public int Id;
	public string Name;
	public string ItemType;
	public string ItemRarity;
	
	/// <summary>
	/// These are protected so that subclasses such as BlueprintItem can read the same keys.
	/// </summary>
	protected static string ID = "Id";
	protected static string NAME = "Name";
	protected static string ITEM_TYPE = "ItemType";
	protected static string ITEM_RARITY = "ItemRarity";

	public GameItem (int id, string name, string itemType, string itemRarity)
	{
		this.Id = id;
		this.Name = name;
		this.ItemType = itemType;
		this.ItemRarity = itemRarity;
	}

	public GameItem (JsonData jsonData) 
	{
		this.Id = (int)jsonData [ID];
		this.Name = jsonData [NAME].ToString ();
		this.ItemType = jsonData [ITEM_TYPE].ToString ();
		this.ItemRarity = jsonData [ITEM_RARITY].ToString ();
	}
}
