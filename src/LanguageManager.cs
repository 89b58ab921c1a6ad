/*
 * Chooses Spanish or English from the device's system language during Startup. It fills Texts with
 * key/value pairs from the matching JSON asset, and for Spanish also rewrites the fixed UI labels
 * through the mediator.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class GameText
{
	public string Key;
	public string Value;

	public GameText(string key , string value)
	{
		Key = key;
		Value = value;
	}
}

public class LanguageManager : MonoBehaviour, IGameManager
{
	[HideInInspector]
	public bool IsSpanish;

	[SerializeField]
	private TextAsset englishTexts;

	[SerializeField]
	private TextAsset spanishTexts;

	[SerializeField]
	private UILanguageMediator uiLanguageMediator;

	public Dictionary<string, string> Texts = new Dictionary<string, string>();
	
	public ManagerStatus status { get; private set; }
	
	public void Startup() 
	{        
		status = ManagerStatus.Initializing; 

		// Any system language other than Spanish falls back to English. IsSpanish is set only in
		// this branch, and GameItemManager reads it later during its own Startup.
		if (Application.systemLanguage == SystemLanguage.Spanish)
		{
			LoadSpanishDictionary();
			uiLanguageMediator.TranslateToSpanish();
			IsSpanish = true;
		}
		else
		{
			LoadEnglishDictionary();
		}
		
		status = ManagerStatus.Started;
	}
	
	public void PostStartup() {
		status = ManagerStatus.Ready; 
	}

	private void LoadEnglishDictionary()
	{
		List<GameText> gameTexts = JsonHelper.FromJsonList<GameText>(englishTexts.text);
		for (int i = 0; i < gameTexts.Count; i++) 
		{
			// Dictionary.Add throws on a repeated key, so each key may appear only once in an
			// asset.
			Texts.Add(gameTexts[i].Key, gameTexts[i].Value);
		}
	}

	private void LoadSpanishDictionary()
	{
		List<GameText> gameTexts = JsonHelper.FromJsonList<GameText>(spanishTexts.text);
		for (int i = 0; i < gameTexts.Count; i++) 
		{
			Texts.Add(gameTexts[i].Key, gameTexts[i].Value);
		}
	}
}
