using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[RequireComponent(typeof(TreeWood))]
public class TreeScript : MonoBehaviour {

	[SerializeField]
	private GameObject BarrelPrefab;
	[SerializeField]
	private GameObject TreePanel;
	[SerializeField]
	private Text WoodCounter;
	[SerializeField]
	private Text RewardCounter;

	private TreeWood TreeWood;
	private IEnumerator _coroutine;
	private CapsuleCollider _tapCollider;
	private Tree _tree;

	private GameObject _halo;

	private string _treeName;

	void Start()
	{
		// The GameObject name is the lookup key into the saved tree list, so renaming the object
		// breaks its match.
		_treeName = gameObject.name;
		_tree = Managers.Trees.GetTree (_treeName);

		// Get the component that detect taps
		_tapCollider = GetComponentInChildren<CapsuleCollider> ();
		// Get the tree component, that spawns the logs
		TreeWood = GetComponent<TreeWood> ();

	}

	// when entering enable the capsule so the tree can be tapped
	void OnTriggerEnter(Collider other)
	{
		// Enable the collider so it can be tapped
		_tapCollider.enabled = true;

		// Start cooruting to update tree cooldown
		_coroutine = UpdateTreeStatus (1f);

		// Show a visual indicator
		_halo = Managers.Trees.GetHalo ();
		// GetHalo returns null once the pool is empty, and this line would then throw.
		_halo.transform.position = transform.position + Vector3.up * 0.5f;
		_halo.SetActive (true);

		// Start the cooldown update coroutine
		StartCoroutine (_coroutine);
	}

	void OnTriggerExit(Collider other)
	{
		// Disable the capsule so it can't be tapped
		_tapCollider.enabled = false;

		_halo.SetActive (false);
		Managers.Trees.ReturnHalo (_halo);


		// Stop the coroutine responsible for stating if the tree is available
		StopCoroutine (_coroutine);

		// Stop the information about remaning time
		CancelInvoke ("UpdateCountdowns");

		// Disable the panels used to shown countdowns
		TreePanel.SetActive (false);
		RewardCounter.gameObject.SetActive (false);
		WoodCounter.gameObject.SetActive (false);
	}

	public void Tap()
	{
		// If reward is ready
		if (_tree.IsRewardAvailable) {
			// Instantiate Prefab


			int tapProbability = Random.Range (0, 10);

			// Random.Range with ints excludes the upper bound, so 0 to 6 out of 0 to 9 gives a 70%
			// drop chance.
			if (tapProbability < 7) {
				Vector3 startingPosition = new Vector3 (transform.position.x, 4f, transform.position.z);
				GameObject barrel = Instantiate (BarrelPrefab, startingPosition, Quaternion.Euler (-80, 0, 0));
				Managers.HeadFeedback.ShowMessage ("!");
				Managers.Audio.PlaySound ("DROP_SOUND");
				StartCoroutine (DropBarrel (barrel.transform, startingPosition, 0.75F, 4));
			} else {
				Managers.HeadFeedback.ShowMessage (Managers.Language.Texts [TextKeys.NO_DROP]);
			}

			// Tell the tree that we tapped the barrel
			_tree.Tap ();
			// Save the tree
			Managers.Trees.UpdateTree (_tree);
				
		} 
		// It means the barrel has been tapped
		else {
			// Show the countdowns for the wood and the barrel
			TreePanel.SetActive (true);
			RewardCounter.gameObject.SetActive (true);
			WoodCounter.gameObject.SetActive (true);

			// Set wood time to available, because it can't be tapped
			if (_tree.IsWoodAvailable) {
				WoodCounter.text = Managers.Language.Texts[TextKeys.AVAILABLE];
			}

			// Fill the texts with the remaning time
			InvokeRepeating ("UpdateCountdowns", 0.0f, 1f);
		}
	}

	public void Cut()
	{
		if (_tree.IsWoodAvailable) {
			// Get the amount of wood of that kind of tree
			int woodQuantity = TreeWood.GetWoodQuantity ();

			// Show the amount of wood the player obtained
			Managers.HeadFeedback.ShowMessage (Managers.Language.Texts[TextKeys.WOOD],woodQuantity);
			Managers.Resources.AddResources ("WOOD_RESOURCE",woodQuantity);

			// Tell the tree that he was cutted
			_tree.Cut ();
			// Save the info
			Managers.Trees.UpdateTree (_tree);
		}
	}

	// Update availability variables 
	private IEnumerator UpdateTreeStatus(float waitTime) {
		while(true)
		{
			Managers.Trees.UpdateTreeCountDowns (_tree);



			if (_tree.IsRewardAvailable && _tree.IsWoodAvailable) {
				_halo.GetComponent<Renderer> ().material.color = Color.green;
			} else if (_tree.IsRewardAvailable) {
				_halo.GetComponent<Renderer> ().material.color = Color.yellow;
			}
			else if (_tree.IsWoodAvailable) {
				_halo.GetComponent<Renderer> ().material.color = Color.blue;
			}

			else {
				_halo.GetComponent<Renderer> ().material.color = Color.white;
			}

			yield return new WaitForSeconds(waitTime);
		}
	}

	private IEnumerator DropBarrel(Transform barrel,Vector3 start, float timeInAir, float height)
	{
		// The range starts at 1, so child 0 is never a landing point and the tree needs at least
		// two children.
		Vector3 end = transform.GetChild (Random.Range (1, transform.childCount)).position;

		float timer = 0.0f;

		// While timer has not reach end
		while (timer <= 1.0f)  
		{
			barrel.position = Vector3.Lerp (start, end, timer);
			barrel.rotation = barrel.rotation;
			// Dividing by timeInAir makes the lerp reach 1 after 0.75 s for the value passed in.
			timer += Time.deltaTime / timeInAir;
			yield return new WaitForEndOfFrame ();
		}

		barrel.GetComponent<AnimateCollectable>().Animate ();
		// The barrel can be grabbed only after it lands.
		barrel.GetComponent<BarrelReward> ().CanBeGrabbed = true;
	}

	private void UpdateCountdowns()
	{

		if (!_tree.IsWoodAvailable) {
			WoodCounter.text = CounterHelper.GetEndTimeCountdownString (_tree.WoodTime);
		}

		RewardCounter.text = CounterHelper.GetEndTimeCountdownString (_tree.RewardTime);
	}
}
