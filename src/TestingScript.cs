/*
 * On Start, two sample objects are round-tripped through JsonHelper. The JSON is logged and
 * written to a file, the list is cleared, and the file is read back, logging the count and each
 * number.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class TestingScript : MonoBehaviour 
{
	[System.Serializable]
	public class SomeAwesomeClass
	{
		public int _awesomeNumber;
		public Vector3 _awesomeVector;

		public SomeAwesomeClass(int number, Vector3 vector)
		{
			_awesomeNumber = number;
			_awesomeVector = vector;
		}
	}

	void Start () 
	{
		List<SomeAwesomeClass> awesomeList = new List<SomeAwesomeClass>();

		SomeAwesomeClass somethingAwesome = new SomeAwesomeClass(3, new Vector3(11.5f, 55.5f, 65.4f));
		awesomeList.Add(somethingAwesome);
		
		somethingAwesome = new SomeAwesomeClass(55, new Vector3(45.5f, 12.4f, 35.4f));
		awesomeList.Add(somethingAwesome);

		Debug.Log("The Json list looks like: " + JsonHelper.ToJsonList<SomeAwesomeClass>(awesomeList));

		// This uses Application.dataPath, unlike InventoryManager, which uses persistentDataPath.
		// The two files with this name are therefore in separate folders.
		File.WriteAllText(Application.dataPath + "/InventoryData.json", JsonHelper.ToJsonList<SomeAwesomeClass>(awesomeList));

		// Clearing first means the logged count comes only from the file read back, which is 2
		// here.
		awesomeList.Clear();

		awesomeList.AddRange( JsonHelper.FromJsonList<SomeAwesomeClass>(File.ReadAllText(Application.dataPath + "/InventoryData.json")) );

		Debug.Log("The count is: " + awesomeList.Count);

		foreach (SomeAwesomeClass item in awesomeList)
		{
			Debug.Log("SomeAwesomeClass int: " + item._awesomeNumber);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
