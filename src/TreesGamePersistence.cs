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
			// The unreadable file is kept beside, and the trees start afresh as with no file, so
			// lookups by name still find them.
			Debug.Log ("Algo petó en el load de TreesGamePersistence");
			if (File.Exists (path)) File.Copy (path, path + ".bak", true);
			trees = Managers.Trees.CreateTreesList();
		}

		return trees; 
	} 

	public void Save(string path,List<Tree> list)
	{
		File.WriteAllText (path, JsonHelper.ToJsonList(list));
	}

}
