/*
 * Handles the player character's tools. It equips one tool at a time by showing its model, setting
 * the animator's Equipment value and the action button sprite, and it sends UseTool to the
 * matching action component. Startup must run before PostStartup: it fetches the five required
 * action components, gives each one the character transform, and subscribes to inventory and
 * energy messages that grey the action button. equippedTool is the shared state, where 0 means no
 * tool and 1 to 4 mean chopping, fishing, hunting and digging. GotItem reports caught or found
 * items and poses the character with them.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent ( typeof(Digging))]
[RequireComponent ( typeof(Showing))]
[RequireComponent ( typeof(Chopping))]
[RequireComponent ( typeof(Hunting))]
[RequireComponent ( typeof(Fishing))]
public class CharacterManager : MonoBehaviour, IGameManager {
    public ManagerStatus status { get; private set; }

    [SerializeField]
    private Animator CharacterAnimator;
    [SerializeField]
    private Transform CharacterTransofrm;
    [SerializeField]
    private GameObject Bait;
    /// <summary>
    /// This is read by the equippedTool index, so entry 0 is read as well whenever no tool is held.
    /// </summary>
    [SerializeField]
    private GameObject[] tools;
    [SerializeField]
    private GameObject ActionButton;
    [SerializeField]
    private Image ActionButtonImage;
    /// <summary>
    /// Indexed by tool number through SetActionButtonImage.
    /// </summary>
    [SerializeField]
    private Sprite[] ActionButtonImages;

    private Chopping _chopping;
    private Fishing _fishing;
    private Hunting _hunting;
    private Digging _digging;
    private Showing _showing;

    /// <summary>
    /// UseTool and ActionFinished treat 0 as no tool held.
    /// </summary>
    private int equippedTool = 0;

    /// <summary>
    /// Set by DoingAction and cleared by ActionFinished; other code reads it only through
    /// IsDoingAction.
    /// </summary>
    private bool isDoingAction;

    public void Startup() {
        status = ManagerStatus.Initializing;
        _chopping = GetComponent<Chopping>();
        _fishing = GetComponent<Fishing>();
        _hunting = GetComponent<Hunting>();
        _digging = GetComponent<Digging>();
        _showing = GetComponent<Showing>();

        // Each action component gets the same character transform before any message can reach
        // this manager.
        _chopping.Startup(CharacterTransofrm);
        _fishing.Startup(CharacterTransofrm);
        _hunting.Startup(CharacterTransofrm);
        _digging.Startup(CharacterTransofrm);
        _showing.Startup(CharacterTransofrm);

        // Both handlers write the same button colour, so whichever message arrives last decides
        // it. They are removed again in OnDestroy.
        Messenger.AddListener("INVENTORY_CHANGED", CheckInventorySpace);
        Messenger.AddListener("ENERGY_CHANGED", CheckEnergy);

        status = ManagerStatus.Started;
    }

    public void PostStartup() {
        Managers.Camera.FollowCharacterOutside(CharacterTransofrm);
        // Sets the button colour once at start from the inventory state alone.
        CheckInventorySpace();
        status = ManagerStatus.Ready;
    }

    /// <summary>
    /// The old tool is hidden before equippedTool changes; after that the old index is gone. A tool
    /// outside 0 to 4 is still stored but shows nothing.
    /// </summary>
    public void EquipTool(int tool) {
        tools[equippedTool].SetActive(false);
        Bait.SetActive(false);
        equippedTool = tool;
        // Idle is played before the new Equipment value is set, so the character starts the new
        // tool from rest.
        CharacterAnimator.Play("Idle");

        switch (tool) {
            case 0:
                // UnequipTool hides tools[0] because equippedTool is already 0 here.
                UnequipTool();
                break;
            case 1:
                // The animator's Equipment value equals the tool number.
                CharacterAnimator.SetInteger("Equipment", tool);
                tools[tool].SetActive(true);
                ActionButton.SetActive(true);
                SetActionButtonImage(tool);
                break;
            case 2:
                CharacterAnimator.SetInteger("Equipment", tool);
                tools[tool].SetActive(true);
                // Only the fishing tool also shows the bait.
                Bait.SetActive(true);
                ActionButton.SetActive(true);
                SetActionButtonImage(tool);
                break;
            case 3:
                CharacterAnimator.SetInteger("Equipment", tool);
                tools[tool].SetActive(true);
                ActionButton.SetActive(true);
                SetActionButtonImage(tool);
                break;
            case 4:
                CharacterAnimator.SetInteger("Equipment", tool);
                tools[tool].SetActive(true);
                ActionButton.SetActive(true);
                SetActionButtonImage(tool);
                break;

        }
    }

    public void UnequipTool() {
        CharacterAnimator.SetInteger("Equipment", 0);
        tools[equippedTool].SetActive(false);
        Bait.SetActive(false);
        ActionButton.SetActive(false);
    }

    public void ReequipTool() {
        // The button is forced on afterwards, because for tool 0 EquipTool hides it through
        // UnequipTool.
        EquipTool(equippedTool);
        ActionButton.SetActive(true);
    }

    public void SetActionButtonImage(int tool) {
        ActionButtonImage.sprite = ActionButtonImages[tool];
    }

    public void UseTool() {
        //stop the characters from moving when start doing the action
        Managers.Input.MoveCharacterMode.StopCharacter();
        // The action runs only with inventory space and some energy left. If both checks fail, the
        // no-energy message wins, because the else branch tests energy first.
        if (!Managers.Inventory.IsFull() && Managers.Energy.IsThereEnergy()) {
            switch (equippedTool) {
                case 1:
                    // Chopping, hunting and digging hide the button until ActionFinished shows it
                    // again. Fishing leaves it visible.
                    ActionButton.SetActive(false);
                    _chopping.Do();
                    break;
                case 2:
                    _fishing.Do();
                    break;
                case 3:
                    ActionButton.SetActive(false);
                    _hunting.Do();
                    break;
                case 4:
                    ActionButton.SetActive(false);
                    _digging.Do();
                    break;
            }
        } else {
            if (Managers.Energy.IsThereEnergy()) {
                UIManagers.Dialog.ShowMessage(Managers.Language.Texts[TextKeys.NEED_INVENTORY_SPACE]);
                Managers.Audio.PlaySound("ERROR_SOUND");
            } else {
                Managers.HeadFeedback.ShowMessage(Managers.Language.Texts[TextKeys.NO_ENERGY]);
                Managers.Audio.PlaySound("ERROR_SOUND");
            }
        }
    }

    public void DoingAction() {
        isDoingAction = true;
    }

    public bool IsDoingAction() {
        return isDoingAction;
    }

    public void ActionFinished() {
        isDoingAction = false;

        // Tool 0 has no button to bring back.
        if (equippedTool != 0) {
            ActionButton.SetActive(true);
        }
    }

    public void GotItem(GameObject item) {
        // The tag decides which component holds the item id. An unknown tag does nothing.
        switch (item.tag) {
            case "Insect":
                int insectId = item.GetComponent<InsectScript>().InsectId;
                Managers.Inventory.AddItem(insectId);
                UIManagers.Dialog.ShowMessage(string.Format(Managers.Language.Texts[TextKeys.BUTTERFLY_CAUGHT], Managers.Items.GetGameItem(insectId).Name));
                item.GetComponent<InsectScript>().InsectCaught();
                ShowItem(item);
                break;
            case "Fish":
                int fishId = item.GetComponent<FishScript>().FishId;
                Managers.Inventory.AddItem(fishId);
                UIManagers.Dialog.ShowMessage(string.Format(Managers.Language.Texts[TextKeys.FISH_CAUGHT], Managers.Items.GetGameItem(fishId).Name));
                item.GetComponent<FishScript>().FishCaught();
                // The fish's rotation is reset to zero before it is shown in the pose.
                item.transform.rotation = Quaternion.Euler(Vector3.zero);
                ShowItem(item);
                break;
            case "DiggingSpot":
                // SpotDigged hands back the found object. Unity removes the spot at the end of the
                // frame, and this branch does not add the found item to the inventory.
                GameObject diggedItem = item.GetComponent<DiggingSpot>().SpotDigged();
                Destroy(item);
                int itemId = diggedItem.GetComponent<DigableItem>().DigableItemId;
                UIManagers.Dialog.ShowMessage(string.Format(Managers.Language.Texts[TextKeys.ITEM_FOUND], Managers.Items.GetGameItem(itemId).Name));
                ShowItem(diggedItem);
                break;
        }
    }

    public void ShowItem(GameObject item) {
        // The button stays hidden while the character poses with the item.
        ActionButton.SetActive(false);
        _showing.PoseWithItem(item);
    }

    public Transform GetCharacterTransform() {
        return CharacterTransofrm;
    }

    private void CheckInventorySpace() {
        if (Managers.Inventory.IsFull()) {
            // Half grey at half alpha marks the button as unusable.
            SwitchActionButtonColor(new Color(.5f, .5f, .5f, .5f));
        } else {
            SwitchActionButtonColor(Color.white);
        }
    }

    private void CheckEnergy() {
        if (!Managers.Energy.IsThereEnergy()) {
            SwitchActionButtonColor(new Color(.5f, .5f, .5f, .5f));
        } else {
            SwitchActionButtonColor(Color.white);
        }
    }

    private void SwitchActionButtonColor(Color newColor) {
        ActionButton.GetComponent<Image>().color = newColor;
    }

    private void OnDestroy() {
        // Removing the listeners keeps the messenger from calling into a destroyed manager.
        Messenger.RemoveListener("INVENTORY_CHANGED", CheckInventorySpace);
        Messenger.RemoveListener("ENERGY_CHANGED", CheckEnergy);
    }
}
