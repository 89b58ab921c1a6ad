/*
 * Builds the item catalogue during Startup from two JSON arrays, plain items first and then
 * blueprints. It picks Spanish or English assets by the language flag, and answers lookups by id
 * with a linear search.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class GameItemManager : MonoBehaviour, IGameManager
{
	public TextAsset AllGameItemData;
	public TextAsset SpanishAllGameItemData;
	public TextAsset AllBlueprintItemData;
	public TextAsset SpanishAllBlueprintItemData;

	private List<GameItem> _allGameItems = new List<GameItem>();

	public ManagerStatus status { get; private set; }
	
	public void Startup() 
	{    
		status = ManagerStatus.Initializing;   
		   
		  // IsSpanish must already be set here. Managers starts Language before Items, so its
		  // Startup has run.
		  string jsonString = Managers.Language.IsSpanish ? SpanishAllGameItemData.text : AllGameItemData.text;
		  
		  JsonData itemData = JsonMapper.ToObject (jsonString);
		  for (int i = 0; i < itemData.Count; i++) 
		  {
			  GameItem newItem = new GameItem(itemData [i]);
			  _allGameItems.Add(newItem);
		  }
		
		  jsonString = Managers.Language.IsSpanish ? SpanishAllBlueprintItemData.text : AllBlueprintItemData.text;
		
		  itemData = JsonMapper.ToObject (jsonString);
		  for (int i = 0; i < itemData.Count; i++) 
		  {
			  BlueprintItem newItem = new BlueprintItem(itemData [i]);
			  _allGameItems.Add (newItem);
		  }
		
		  status = ManagerStatus.Started;     
 	}

	public void PostStartup() {
		status = ManagerStatus.Ready;   
	}

	public GameItem GetGameItem (int gameItemId)
	{
		// Returns the first match, so an earlier plain item hides a later blueprint that has the
		// same id. Returns null when no item matches.
		foreach (GameItem item in _allGameItems)
		{
			if (item.Id == gameItemId)
			{
				return item;
			}
		}
		
		return null;
	}
}
