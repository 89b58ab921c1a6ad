/*
 * Test hooks: one adds a LUCKY_CHEST to the inventory, the other adds 1000 GEM_RESOURCE.
 */
using UnityEngine;

public class TestAddITem : MonoBehaviour
{
	public void AddKeyAndChest()
	{
		Managers.Inventory.AddItem(GameItemId.LUCKY_CHEST);
	}

	public void AddResource()
	{
		Managers.Resources.AddResources("GEM_RESOURCE",1000);
	}
}
