using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class TreesGamePersistence : MonoBehaviour,ISaveLoad<Tree> {

	public List<Tree> Load(string path)
	{
		List<Tree> trees = new List<Tree>();

		try
		{
			// Si existe el fichero
			if (File.Exists (path)) {
				//Lee el contenido del fichero
				var contents = File.ReadAllText (path);

				// Dates come back only as strings, so FillDateTimes must run before any countdown
				// is read.
				trees = JsonHelper.FromJsonList<Tree> (contents);
				foreach (Tree treeInDisk in trees) {
					treeInDisk.FillDateTimes ();	
				}


			} 
			else {
				// create the identifiers
				trees = Managers.Trees.CreateTreesList();

				Save (path,trees);			
			}
		}

		catch
		{
			// On any failure the list that is returned may be empty or partly filled.
			Debug.Log ("Algo petó en el load de TreesGamePersistence");
		}

		return trees; 
	} 

	public void Save(string path,List<Tree> list)
	{
		File.WriteAllText (path, JsonHelper.ToJsonList(list));
	}

}
