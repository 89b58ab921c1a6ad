using UnityEngine;

public class TestAddITem : MonoBehaviour
{
	public void AddKeyAndChest()
	{
		// Adds a fixed item id to the inventory.
		Managers.Inventory.AddItem(5000);
	}

	public void AddResource()
	{
		// Adds a fixed amount of the gem resource.
		Managers.Resources.AddResources("GEM_RESOURCE",1000);
	}
}
