/*
 * Holds the list of trees loaded from TreesData.json in the persistent data path, looks them up by
 * name and writes the whole list back on each update. Startup loads the list; PostStartup fills
 * the halo pool, so GetHalo only yields halos after it. UpdateTreeCountDowns turns expired
 * cooldowns back into available states.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(TreesGamePersistence))]
[RequireComponent(typeof(TreesFeedback))]
public class TreesManager : MonoBehaviour, IGameManager {

	public ManagerStatus status{ get; private set; }

	private ISaveLoad<Tree> _gamePersistence;
	private TreesFeedback _treesFeedback;
	private string _filePath;

	private List<Tree> _trees = new List<Tree> ();

	private string _fileName = "/TreesData.json";



	public  void Startup() 
	{
		status = ManagerStatus.Initializing;
		_filePath = Application.persistentDataPath + _fileName;

		_gamePersistence = GetComponent<ISaveLoad<Tree>>();
		_treesFeedback = GetComponent<TreesFeedback> ();

		_trees = _gamePersistence.Load (_filePath);

		status = ManagerStatus.Started;

	} 


	public void PostStartup()
	{
		_treesFeedback.SetAvailableHalos ();
		status = ManagerStatus.Ready;
	}

	public Tree GetTree(string treeName)
	{
		// FindIndex returns -1 when no name matches, and indexing with -1 throws, so every scene
		// tree must be in the list.
		int treeIndex = _trees.FindIndex(delegate(Tree treeOnList)
			{
				return treeOnList.Name.Equals(treeName);
			});

		return _trees[treeIndex];
	}

	public void UpdateTree(Tree tree)
	{
		int treeIndex = _trees.FindIndex(delegate(Tree treeOnList)
			{
				return treeOnList.Name.Equals(tree.Name);
			});

		// Replacing by index and saving the full list keeps the file in step with memory.
		_trees [treeIndex] = tree;

		// Save the new tree
		_gamePersistence.Save(_filePath,_trees);

	}

	public void UpdateTreeCountDowns(Tree tree)
	{
		// Check reward counters
		DateTime rewardTime = tree.RewardTime;
		float rewardDifference = (float)(rewardTime - DateTime.Now).TotalSeconds;
		// MinValue means no cooldown is running, so an available tree is not rewritten each check;
		// an expired one is reset to MinValue and saved.
		if (rewardDifference <= 0f && rewardTime != DateTime.MinValue) {
			tree.IsRewardAvailable = true;
			tree.SetRewardTime (DateTime.MinValue);
			UpdateTree (tree);
		}

		// Check wood counters	
		DateTime woodTime = tree.WoodTime;
		float woodDifference = (float)(woodTime - DateTime.Now).TotalSeconds;
		if (woodDifference <= 0f && woodTime != DateTime.MinValue) {
			tree.IsWoodAvailable = true;
			tree.SetWoodTime (DateTime.MinValue);
			UpdateTree (tree);
		}

	}


	public List<Tree> CreateTreesList()
	{
		// Find all the trees in the scenen
		GameObject[] trees = GameObject.FindGameObjectsWithTag ("Tree");
		// Each object tagged Tree becomes a fresh, fully available record keyed by its object
		// name.
		List<Tree> treeList = new List<Tree> ();

		// Create instance with the name of the objects
		foreach (GameObject tree in trees) {

			Tree newTree = new Tree (tree.name);
			treeList.Add (newTree);
		}

		// Return list so we can save it

		return treeList;
	}

	public GameObject GetHalo()
	{
		return _treesFeedback.GetHalo ();
	}

	public void ReturnHalo(GameObject halo)
	{
		_treesFeedback.ReturnHalo (halo);
	}


}
