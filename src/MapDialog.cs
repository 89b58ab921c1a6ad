/*
 * Uses a map item. With 5 or more blue coins, UseTheMap starts the chest hunt, removes the map,
 * takes 5 coins, confirms and closes. Otherwise it closes first, then opens the blue-coin alert
 * with an error sound.
 */
using UnityEngine;

public class MapDialog : MonoBehaviour, IGameDialog
{
    public void Open()
    {
        gameObject.SetActive(true);
    }
    public void UseTheMap()
    {
        if (Managers.Resources.GetResource("BLUE_COIN_RESOURCE") >= 5)
        {
            Managers.Environment.StartChestHunt();
            Managers.Inventory.DeleteItemById(GameItemId.MAP);
            Managers.Resources.RemoveResources("BLUE_COIN_RESOURCE", 5);
            UIManagers.Inventory.OpenAlertDialog(Managers.Language.Texts[TextKeys.CHEST_SPAWNED]);
            Managers.Audio.PlaySound("REWARD_SOUND");
            Close();
        }
        else
        {
            Close();
            UIManagers.Inventory.OpenBlueCoinsAlertDialog(Managers.Language.Texts[TextKeys.NO_BLUE_COINS_RESOURCE]);
            Managers.Audio.PlaySound("ERROR_SOUND");

        }
    }
    public void Close()
    {
        gameObject.SetActive(false);
    }
}
