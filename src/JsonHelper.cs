using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads and writes a JSON array at the top level, the form JsonGen writes, through JsonUtility,
/// which only reads and writes objects: the array is wrapped in an object with one field.
/// </summary>
public static class JsonHelper {
	private const string WrapperStart = "{\"Items\":";

	public static List<T> FromJsonList<T>(string json)
	{
		Wrapper<T> wrapper = JsonUtility.FromJson<Wrapper<T>>(WrapperStart + json.Trim() + "}");
		return wrapper.Items ?? new List<T>();
	}

	public static string ToJsonList<T>(List<T> list)
	{
		Wrapper<T> wrapper = new Wrapper<T>();
		wrapper.Items = list;
		string json = JsonUtility.ToJson(wrapper);
		return json.Substring(WrapperStart.Length, json.Length - WrapperStart.Length - 1);
	}

	[System.Serializable]
	private class Wrapper<T>
	{
		public List<T> Items;
	}
}
