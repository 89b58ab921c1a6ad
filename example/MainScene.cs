// MainScene as Unity would load it: the world (island, shore, meadow, digging spots, house), the
// character, the Managers and UIManagers objects with every module, the canvases with their
// panels and dialogs, the buttons wired to the methods the inspector would call, and the prefabs
// under an inactive holder, handed out by Resources.Load and by the prefab fields.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using static Example.Build;

namespace Example
{
    public static class MainScene
    {
        /// <summary>Where the character starts; the README's touches lead from here.</summary>
        public static readonly Vector3 StartSpot = new Vector3(20, 0, 10);

        static List<Text> drops, cancels;

        public static void Create()
        {
            GameObject prefabs = Obj("Prefabs", null);
            prefabs.SetActive(false);
            Transform P = prefabs.transform;

            // ---- World ----
            var camera = Obj("Main Camera", null, StartSpot + new Vector3(0, 4.5f, -4));
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();

            var ground = Obj("Ground", null, new Vector3(40, -0.5f, 30));
            Collider<BoxCollider>(ground, false).size = new Vector3(100, 1, 80);
            var water = Obj("Water", null, new Vector3(40, 0, -5.75f));
            water.tag = "Water";
            Collider<BoxCollider>(water, false).size = new Vector3(100, 0.2f, 12.5f);
            Set(water.AddComponent<MoveUvsWater>(), "waterMaterial", new Material { name = "Water" });

            var character = Obj("Character", null, StartSpot);
            character.tag = "Character";
            character.layer = 2;
            Animator animator = character.AddComponent<Animator>();
            Rigidbody body = character.AddComponent<Rigidbody>();
            body.useGravity = false;
            var capsule = Collider<CapsuleCollider>(character, false);
            capsule.center = new Vector3(0, 1, 0);
            capsule.radius = 0.3f;
            var toolHolder = Obj("Tools", character.transform);
            GameObject[] tools = new[] { "EmptyHand", "Axe", "FishingRod", "InsectNet", "Shovel" }
                .Select(n => Obj(n, toolHolder.transform, new Vector3(0.3f, 1, 0.2f))).ToArray();
            foreach (GameObject tool in tools) tool.SetActive(false);
            var baitSpot = Obj("BaitSpot", tools[2].transform, new Vector3(0, 0.8f, 0.8f));
            var bait = Obj("Bait", baitSpot.transform);
            bait.tag = "Bait";
            var baitCollider = Collider<SphereCollider>(bait, true);
            baitCollider.radius = 0.1f;
            baitCollider.enabled = false;

            var feedbackCanvasObject = Ui("FeedbackCanvas", null);
            Canvas feedbackCanvas = feedbackCanvasObject.AddComponent<Canvas>();
            feedbackCanvas.renderMode = RenderMode.WorldSpace;
            Set(feedbackCanvasObject.AddComponent<FeedbackCanvasCorrector>(), "CharacterTransform", character.transform);
            Text messagePrefab = Text("MessageText", P);

            var halos = Obj("Halos", null);
            for (int i = 1; i <= 4; i++)
            {
                var halo = Obj("Halo" + i, halos.transform);
                halo.AddComponent<MeshRenderer>();
                halo.SetActive(false);
            }

            // Trees: a proximity trigger on the Ignore Raycast layer, the tap collider as child 0,
            // then the points where a barrel can land.
            var barrel = Obj("Barrel", P);
            barrel.AddComponent<TreeReward>();
            barrel.AddComponent<BarrelReward>();
            barrel.AddComponent<AnimateCollectable>();
            Collider<SphereCollider>(barrel, true).radius = 0.5f;
            var treePanels = Ui("TreePanels", null);
            treePanels.AddComponent<Canvas>().renderMode = RenderMode.WorldSpace;
            Vector3[] treeSpots = { new Vector3(20, 0, 14), new Vector3(8, 0, 24), new Vector3(34, 0, 26), new Vector3(14, 0, 34), new Vector3(30, 0, 38) };
            for (int i = 0; i < treeSpots.Length; i++)
            {
                string name = "Tree" + (i + 1);
                var tree = Obj(name, null, treeSpots[i]);
                tree.tag = "Tree";
                tree.layer = 2;
                Collider<SphereCollider>(tree, true).radius = 1.5f;
                var tap = Obj("TapCollider", tree.transform);
                tap.tag = "ProximityTouchCollider";
                var tapCollider = Collider<CapsuleCollider>(tap, true);
                tapCollider.center = new Vector3(0, 1.5f, 0);
                tapCollider.radius = 0.6f;
                tapCollider.height = 3;
                tapCollider.enabled = false;
                Obj("DropPoint1", tree.transform, new Vector3(1.2f, 0, -1.2f));
                Obj("DropPoint2", tree.transform, new Vector3(-1.2f, 0, -1.2f));
                Obj("DropPoint3", tree.transform, new Vector3(0, 0, -1.7f));
                GameObject panel = Ui(name + "Panel", treePanels.transform, false);
                if (i == 0)
                {
                    Text("WoodAvailabilityLabel", panel.transform, "Wood availability");
                    Text("DropAvailabilityLabel", panel.transform, "Drop availability");
                }
                Text woodCounter = Text(name + "WoodCounter", panel.transform);
                Text rewardCounter = Text(name + "RewardCounter", panel.transform);
                woodCounter.gameObject.SetActive(false);
                rewardCounter.gameObject.SetActive(false);
                var script = tree.AddComponent<TreeScript>();
                Set(script, "BarrelPrefab", barrel);
                Set(script, "TreePanel", panel);
                Set(script, "WoodCounter", woodCounter);
                Set(script, "RewardCounter", rewardCounter);
                tree.AddComponent<AudioSource>();
                Set(tree.AddComponent<TreeAudio>(), "DropSound", Clip("DROP_SOUND"));
            }

            // The meadow: insect spawn points, each with its waypoints.
            var insectPoints = Obj("InsectSpawnPoints", null);
            for (int i = 0; i < 6; i++)
                SpawnPoint("InsectSpawn" + i, insectPoints.transform, new Vector3(28 + (i % 3) * 3, 0.5f, 9 + (i / 3) * 3), 0.8f);
            for (int i = 0; i < PrefabNames.Insects.Length; i++)
            {
                var insect = Obj(PrefabNames.Insects[i], P);
                insect.tag = "Insect";
                insect.AddComponent<InsectScript>().InsectId = 4000 + i;
                insect.AddComponent<Animator>();
                Collider<SphereCollider>(insect, true).radius = 0.25f;
                Resources.Register("Prefabs/Insects/" + insect.name, insect);
            }

            // The shore: fish shadows patrol below the point where the bait lands.
            var fishPoints = Obj("FishSpawnPoints", null);
            for (int i = 0; i < 4; i++)
                SpawnPoint("FishSpawn" + i, fishPoints.transform, new Vector3(17 + i * 2, 0, -4.5f), 1f);
            var fishShadow = Obj("FishShadow", P);
            var shadowScript = fishShadow.AddComponent<FishShadowScript>();
            shadowScript.isFishable = true;
            fishShadow.AddComponent<Rigidbody>().isKinematic = true;
            Collider<SphereCollider>(fishShadow, true).radius = 0.3f;
            fishShadow.AddComponent<AudioSource>().clip = Clip("FISH_SPLASH");
            var shadowSprite = Obj("ShadowSprite", fishShadow.transform);
            shadowSprite.AddComponent<SpriteRenderer>();
            shadowSprite.AddComponent<Animator>();
            for (int i = 0; i < PrefabNames.Fishes.Length; i++)
            {
                var fish = Obj(PrefabNames.Fishes[i], P);
                fish.tag = "Fish";
                fish.AddComponent<FishScript>().FishId = 3000 + i;
                fish.AddComponent<Animation>();
                Resources.Register("Prefabs/Fishes/" + fish.name, fish);
            }

            // Digging spots and what can be found in them.
            var itemPoints = Obj("ItemSpawnPoints", null);
            for (int i = 0; i < 8; i++) Obj("ItemSpawn" + i, itemPoints.transform, new Vector3(6 + (i % 4) * 2, 0, 8 + (i / 4) * 4));
            var diggingSpot = Obj("DiggingSpot", P);
            diggingSpot.tag = "DiggingSpot";
            diggingSpot.AddComponent<DiggingSpot>();
            Collider<SphereCollider>(diggingSpot, true).radius = 0.5f;
            var digables = new List<GameObject>();
            foreach (int id in new[] { 5000, 5008, 5010, 5011, 5012, 5013, 5015 })
            {
                var item = Obj("Digable" + id, P);
                item.AddComponent<DigableItem>().DigableItemId = id;
                Resources.Register("Prefabs/DigableItems/" + id, item);
                digables.Add(item);
            }

            // The house stands apart at x 100, as the furniture code expects.
            var house = Obj("House", null, new Vector3(100, 0, 0));
            Transform wallRight = Wall("WallRight", house.transform, 90), wallLeft = Wall("WallLeft", house.transform, 90),
                wallFront = Wall("WallFront", house.transform, 0), wallBackRight = Wall("WallBackRight", house.transform, 0),
                wallBackLeft = Wall("WallBackLeft", house.transform, 0);
            var floor = Obj("Floor", house.transform);
            floor.layer = 14;
            floor.AddComponent<MeshRenderer>();
            var floorCollider = Collider<BoxCollider>(floor, false);
            floorCollider.size = new Vector3(10, 0.02f, 10);
            floorCollider.center = new Vector3(0, -0.01f, 0);
            var hall = Obj("Hall", house.transform);
            hall.AddComponent<MeshRenderer>();
            Collider<BoxCollider>(hall, false).size = new Vector3(2, 0.1f, 2);
            var grid = Obj("DecorationGridPlane", house.transform, new Vector3(0, 0.02f, 0));
            grid.AddComponent<MeshRenderer>();
            grid.SetActive(false);
            var shadow = Obj("FurnitureShadow", null);
            shadow.AddComponent<MeshRenderer>();
            shadow.SetActive(false);
            var entry = Obj("HouseEntryPoint", house.transform, new Vector3(0, 0, -1.5f));
            var outside = Obj("HouseOutsidePoint", null, new Vector3(20, 0, 24));
            Door("HouseDoor", null, new Vector3(20, 1, 22), entry.transform, true);
            Door("HouseExitDoor", hall.transform, new Vector3(0, 2.05f, -0.5f), outside.transform, false);
            for (int id = 1000; id <= 1026; id++) Furniture(id, P);

            // ---- Managers ----
            var managersObject = new GameObject("Managers");
            managersObject.AddComponent<Managers>();
            var uiObject = new GameObject("UIManagers");
            var uiManagers = uiObject.AddComponent<UIManagers>();
            var exitDialog = uiObject.AddComponent<ExitDialog>();
            var menuLayout = uiObject.AddComponent<MenuLayout>();
            var questsLayout = uiObject.AddComponent<QuestsLayout>();
            Set(managersObject.GetComponent<Managers>(), "uIManagers", uiManagers);
            var character_ = managersObject.GetComponent<CharacterManager>();
            var energy = managersObject.GetComponent<EnergyManager>();
            var shopLayout = uiObject.GetComponent<ShopLayout>();
            var uiState = uiObject.GetComponent<UIStateManager>();

            // ---- The main canvas: HUD, menu, shop, quests and their dialogs ----
            var mainCanvasObject = Ui("MainCanvas", null);
            Canvas mainCanvas = mainCanvasObject.AddComponent<Canvas>();
            Transform C = mainCanvasObject.transform;
            Button menuButton = Button("MenuButton", C, menuLayout.OpenLayout, "Menu");
            Button shopButton = Button("ShopButton", C, shopLayout.OpenLayout, "Shop");
            Button questsButton = Button("QuestsButton", C, questsLayout.OpenLayout, "Quests");
            Button energyButton = Button("EnergyButton", C, energy.ShowEnergyRefillTime);
            energy.energySlider = Slider("EnergySlider", C);
            energy.energyBarText = Text("EnergyBarText", C);
            Button decorationButton = Button("DecorationModeButton", C, uiState.ToSelect, null, false);
            Button actionButton = Button("ActionButton", C, character_.UseTool, null, false);
            var boosters = Ui("BoostersLayout", C);
            var boostersMediator = boosters.AddComponent<BoostersLayoutMediator>();
            Set(boostersMediator, "BoostersFeedbackContainer", Ui("BoostersFeedbackContainer", boosters.transform).transform);
            GameObject boosterPrefab = Ui("BoosterFeedback", P);
            boosterPrefab.AddComponent<Image>();
            Text("BoosterCounter", boosterPrefab.transform);
            Set(boostersMediator, "BoosterFeedbackPrefab", boosterPrefab);
            Slider dailyChestSlider = Slider("DailyChestSlider", C);
            var dailyChest = dailyChestSlider.gameObject.AddComponent<DailyChestMediator>();
            Set(dailyChest, "dailyChestSlider", dailyChestSlider);
            Set(dailyChest, "dailyChestText", Text("DailyChestText", dailyChestSlider.transform));
            Button dailyChestClaim = Button("DailyChestClaimButton", dailyChestSlider.transform, dailyChest.ClaimChest, "Claim", false);
            Set(dailyChest, "dailyChestClaimButton", dailyChestClaim);
            var debug = new GameObject("DebugTools");
            var testAdd = debug.AddComponent<TestAddITem>();
            var testLoad = debug.AddComponent<TestLoad>();
            Button("AddChestButton", C, testAdd.AddKeyAndChest);
            Button("AddGemsButton", C, testAdd.AddResource);
            Button("ReloadButton", C, testLoad.LoadScebne);
            var rewardedVideo = new GameObject("RewardedVideo").AddComponent<RewardedVideo>();

            var labels = new Dictionary<string, Text>();
            drops = new List<Text>();
            cancels = new List<Text>();
            var claims = new List<Text> { dailyChestClaim.transform.GetChild(0).GetComponent<Text>() };

            // Quests: the three rows and the highlighted bar at the top left of the HUD; the
            // quests panel picks the highlighted one.
            var quests = managersObject.GetComponent<QuestLayoutMediator>();
            GameObject questsHud = Ui("QuestsHud", C);
            Set(quests, "HighlightedQuestSlider", Slider("HighlightedQuestSlider", questsHud.transform));
            Set(quests, "HighlightedQuestSliderText", Text("HighlightedQuestText", questsHud.transform));
            GameObject questsPanel = Ui("QuestsPanel", C, false);
            Set(questsLayout, "QuestsPanel", questsPanel);
            string[] order = { "First", "Second", "Third" };
            for (int i = 0; i < 3; i++)
            {
                int row = i;
                string n = "Quest" + (i + 1);
                Button(n + "Button", questsPanel.transform, () => quests.HighlightQuest(row));
                Set(quests, order[i] + "QuestName", Text(n + "Name", questsHud.transform));
                Set(quests, order[i] + "QuestSlider", Slider(n + "Slider", questsHud.transform));
                Set(quests, order[i] + "QuestSliderText", Text(n + "Progress", questsHud.transform));
                Set(quests, order[i] + "QuestImage", Image(n + "Reward", questsHud.transform));
                Button claim = Button(n + "ClaimButton", questsHud.transform, null, "Claim", false);
                claims.Add(claim.transform.GetChild(0).GetComponent<Text>());
                Set(quests, order[i] + "QuestClaimButton", claim);
            }
            Button("QuestsCloseButton", questsPanel.transform, questsLayout.CloseLayout);

            // The menu: main page with tools and balances, the inventory, the options.
            GameObject menu = Ui("MenuContainer", C, false);
            GameObject menuMain = Ui("MenuMain", menu.transform);
            GameObject menuInventory = Ui("MenuInventory", menu.transform, false);
            GameObject menuOptions = Ui("MenuOptions", menu.transform, false);
            Set(menuLayout, "MenuContainerLayout", menu);
            Set(menuLayout, "MenuMainLayout", menuMain);
            Set(menuLayout, "MenuInventoryLayout", menuInventory);
            Set(menuLayout, "MenuOptionsLayout", menuOptions);
            labels["MenuMainButtonText"] = Label(Button("MenuMainTab", menu.transform, menuLayout.OpenMenuMainLayout, "Main"));
            labels["MenuInventoryButtonText"] = Label(Button("MenuInventoryTab", menu.transform, menuLayout.OpenMenuInventoryLayout, "Inventory"));
            labels["MenuOptionsButtonText"] = Label(Button("MenuOptionsTab", menu.transform, menuLayout.OpenMenuOptionsLayout, "Options"));
            Button("MenuCloseButton", menu.transform, menuLayout.CloseLayout);
            var menuMainScript = uiObject.GetComponent<MenuMain>();
            string[] toolButtons = { "EmptyHandedButton", "AxeButton", "FishingRodButton", "InsectNetButton", "ShovelButton" };
            for (int i = 0; i < toolButtons.Length; i++)
            {
                int tool = i;
                Set(menuMainScript, toolButtons[i], Button(toolButtons[i], menuMain.transform, () => character_.EquipTool(tool)));
            }
            GameObject balances = Ui("Balances", C);
            foreach (string n in new[] { "CoinNumber", "GemNumber", "WoodNumber", "BlueCoinNumber" })
                Set(menuMainScript, n, Text(n, balances.transform));
            labels["MusicText"] = Text("MusicText", menuOptions.transform, "Music");
            labels["Soundtext"] = Text("SoundText", menuOptions.transform, "Sound");
            var menuInventoryScript = uiObject.GetComponent<MenuInventory>();
            Button slotTemplate = Button("EmptySlotTemplate", P);
            Sprite lockedSlot = Sprite("LockedSlot");
            Set(menuInventoryScript, "MenuInventoryLayout", menuInventory);
            Set(menuInventoryScript, "InventorySlotButton", slotTemplate);
            Set(menuInventoryScript, "UnlockableSlotTexture", lockedSlot);
            for (int i = 0; i < 21; i++) Image("InventorySlot" + i + "Item", Button("InventorySlot" + i, menuInventory.transform).transform);
            var options = uiObject.GetComponent<OptionsDialogFactory>();
            Set(options, "MenuContainerLayout", menu);
            Set(options, "MenuInventoryLayout", menuInventory);
            Set(options, "StandardItemOptionsDialog", OptionsDialog<StandardItemOptionsDialog>("Standard", menu.transform, labels, "Drop"));
            Set(options, "UsableItemOptionsDialog", OptionsDialog<UsableItemOptionsDialog>("Usable", menu.transform, labels, "Use", "Drop"));
            Set(options, "FurnitureItemOptionDialog", OptionsDialog<FurnitureItemOptionsDialog>("Furniture", menu.transform, labels, "Place", "Drop"));

            // The item dialogs of InventoryUIManager.
            var inventoryUi = uiObject.GetComponent<InventoryUIManager>();
            GameObject blueprint = Ui("BlueprintDialog", C, false);
            var blueprintScript = blueprint.AddComponent<BlueprintDialog>();
            Set(blueprintScript, "ItemName", Text("BlueprintItemName", blueprint.transform));
            Set(blueprintScript, "ItemImage", Image("BlueprintItemImage", blueprint.transform));
            Set(blueprintScript, "ItemWoodCost", Text("BlueprintWoodCost", blueprint.transform));
            Set(blueprintScript, "confirmationButton", Button("BlueprintConfirmButton", blueprint.transform, null, "Build"));
            CloseButton(blueprint, blueprintScript.Close);
            Set(inventoryUi, "BlueprintActionDialog", blueprint);
            GameObject chest = Ui("ChestDialog", C, false);
            var chestScript = chest.AddComponent<ChestDialog>();
            labels["ChestDialogText"] = Text("ChestDialogText", chest.transform, "Claim your rewards!");
            Button("OpenChestButton", chest.transform, chestScript.OpenChest, "Open");
            CloseButton(chest, chestScript.Close);
            Set(inventoryUi, "ChestActionDialog", chest);
            GameObject premium = Ui("PremiumChestDialog", C, false);
            var premiumScript = premium.AddComponent<PremiumChestDialog>();
            labels["PremiumChestDialogText"] = Text("PremiumChestDialogText", premium.transform, "Claim your rewards!");
            labels["OpenPremiumChestText"] = Label(Button("OpenPremiumChestButton", premium.transform, premiumScript.OpenChest, "Open"));
            CloseButton(premium, premiumScript.Close);
            Set(inventoryUi, "PremiumChesActionDialog", premium);
            GameObject map = Ui("MapDialog", C, false);
            var mapScript = map.AddComponent<MapDialog>();
            labels["MapDialogText"] = Text("MapDialogText", map.transform, "The treasure hunt!");
            Button("UseMapButton", map.transform, mapScript.UseTheMap, "Use");
            CloseButton(map, mapScript.Close);
            Set(inventoryUi, "MapActionDialog", map);
            GameObject insectBait = Ui("InsectBaitDialog", C, false);
            var insectBaitScript = insectBait.AddComponent<InsectBaitDialog>();
            Button("UseInsectBaitButton", insectBait.transform, insectBaitScript.UseBait, "Use");
            CloseButton(insectBait, insectBaitScript.Close);
            Set(inventoryUi, "InsectBaitDialog", insectBait);
            GameObject fishBait = Ui("FishBaitDialog", C, false);
            var fishBaitScript = fishBait.AddComponent<FishBaitDialog>();
            Button("UseFishBaitButton", fishBait.transform, fishBaitScript.UseBait, "Use");
            CloseButton(fishBait, fishBaitScript.Close);
            Set(inventoryUi, "FishBaitDialog", fishBait);
            GameObject conversion = Ui("ConversionDialog", C, false);
            var conversionScript = conversion.AddComponent<ConversionDialog>();
            Set(conversionScript, "ItemName", Text("ConversionItemName", conversion.transform));
            Set(conversionScript, "ItemImage", Image("ConversionItemImage", conversion.transform));
            Button refine = Button("ConversionConfirmButton", conversion.transform, null, "Refine");
            labels["ConfirmConversionText"] = Label(refine);
            Set(conversionScript, "ConfirmationButton", refine);
            CloseButton(conversion, conversionScript.Close);
            Set(inventoryUi, "ConversionDialog", conversion);
            GameObject drop = Ui("DropDialog", C, false);
            var dropScript = drop.AddComponent<DropDialog>();
            labels["DropDialogText"] = Text("DropDialogText", drop.transform, "Are you sure you want to drop this?");
            Button dropConfirm = Button("DropConfirmButton", drop.transform, dropScript.Close, "Drop");
            drops.Add(Label(dropConfirm));
            Set(dropScript, "dropButton", dropConfirm);
            CloseButton(drop, dropScript.Close);
            Set(inventoryUi, "DropItemDialogBackground", drop);
            Set(inventoryUi, "AlertDialogContainer", Alert("InventoryAlert", C, null, null));
            Set(inventoryUi, "WoodAlertDialogContainer", Alert("WoodAlert", C, labels, "WoodDialogGetwoodText", "Get wood!"));
            Set(inventoryUi, "BlueCoinsAlertDialogContainer", Alert("BlueCoinsAlert", C, labels, "BlueCoinsDialogGetBlueCoinsText", "Get blue coins!"));
            Set(inventoryUi, "KeysAlertDialogContainer", Alert("KeysAlert", C, labels, "KeyDialogGetKeyText", "Get keys"));

            // The shop: its panel with the section buttons, every offer panel, selling, dialogs.
            GameObject shopPanel = Ui("ShopPanel", C, false);
            Transform S = shopPanel.transform;
            labels["ShopText"] = Text("ShopTitle", S, "Shop");
            foreach (string n in new[] { "CoinsQuantity", "GemsQuantity", "WoodQuantity", "BlueCoinsQuantity" }) Set(shopLayout, n, Text(n, S));
            labels["DailyOffersText"] = Label(Button("DailyOffersButton", S, shopLayout.OpenDailyOffersPanel, "Daily offers"));
            labels["LuckText"] = Label(Button("LuckOffersButton", S, shopLayout.OpenLuckOffersPanel, "Luck offers"));
            labels["BoosterText"] = Label(Button("BoosterOffersButton", S, shopLayout.OpenBoosterOffersPanel, "Boosters"));
            labels["HouseText"] = Label(Button("HouseOffersButton", S, shopLayout.OpenHouseOffersPanel, "House"));
            labels["EnergyText"] = Label(Button("EnergyOffersButton", S, shopLayout.OpenEnergyOffersPanel, "Energy"));
            labels["ResourcesText"] = Label(Button("ResourceOffersButton", S, shopLayout.OpenResourceOffersPanel, "Resources"));
            labels["SellSectionButtonText"] = Label(Button("SellingButton", S, shopLayout.OpenSellingPanel, "Sell"));
            Button gemsAd = Button("GemsAdButton", S, rewardedVideo.ShowRewardedVideo, "Watch an ad now!");
            labels["RewardName"] = Text("GemsAdTitle", S, "Get gems!");
            labels["WatchRewardedAdText"] = Label(gemsAd);
            Button("ShopCloseButton", S, shopLayout.CloseLayout);
            Set(shopLayout, "ShopPanel", shopPanel);
            Set(shopLayout, "BackButton", Button("ShopBackButton", S, null, null, false).gameObject);

            GameObject daily = Panel("DailyOffersPanel", S, labels, "DailyOfferHeaderText", "Daily offers");
            var dailyScript = daily.AddComponent<DailyOffers>();
            Set(dailyScript, "FirstDailyOfferPanel", OfferPanel("FirstDailyOffer", daily.transform, false));
            Set(dailyScript, "SecondDailyOfferPanel", OfferPanel("SecondDailyOffer", daily.transform, false));
            GameObject luck = Panel("LuckOffersPanel", S, labels, "LuckHeaderText", "Luck offers");
            var luckScript = luck.AddComponent<LuckOffers>();
            Set(luckScript, "FirstLuckOfferPanel", OfferPanel("PremiumChestOffer", luck.transform, false));
            Set(luckScript, "SecondLuckOfferPanel", OfferPanel("KeyOffer", luck.transform, false));
            GameObject booster = Panel("BoosterOffersPanel", S, labels, "BoosterHeaderText", "Boosters");
            var boosterScript = booster.AddComponent<BoosterOffers>();
            Set(boosterScript, "FirstBoosterOfferPanel", OfferPanel("InventorySlotOffer", booster.transform, true));
            Set(boosterScript, "SecondBoosterOfferPanel", OfferPanel("SecondBoosterOffer", booster.transform, true));
            Sprite coin = Sprite("Coin"), gem = Sprite("Gem");
            GameObject houseOffers = Panel("HouseOffersPanel", S, labels, "HouseHeaderText", "House");
            var houseScript = houseOffers.AddComponent<HouseOffers>();
            Set(houseScript, "HouseOfferContent", Ui("HouseOfferContent", houseOffers.transform));
            Set(houseScript, "HouseOfferSlot", OfferPanel("HouseOffer", P, true));
            Set(houseScript, "CoinImage", coin);
            Set(houseScript, "GemImage", gem);
            GameObject energyOffers = Panel("EnergyOffersPanel", S, labels, "EnergyHeaderText", "Energy");
            var energyScript = energyOffers.AddComponent<EnergyOffers>();
            Set(energyScript, "FirstEnergyOfferPanel", OfferPanel("RefillEnergyOffer", energyOffers.transform, true));
            Set(energyScript, "SecondEnergyOfferPanel", OfferPanel("TotemOffer", energyOffers.transform, true));
            GameObject resources = Panel("ResourceOffersPanel", S, labels, "ResourceHeaderText", "Resources");
            var resourceScript = resources.AddComponent<ResourceOffers>();
            labels["CoinResourcesName"] = Label(Button("CoinOffersButton", resources.transform, shopLayout.OpenCoinOffersPanel, "Coins"));
            labels["WoodResourcesName"] = Label(Button("WoodOffersButton", resources.transform, shopLayout.OpenWoodOffersPanel, "Wood"));
            labels["BlueCoinsResourcesName"] = Label(Button("BlueCoinOffersButton", resources.transform, shopLayout.OpenBlueCoinOffersPanel, "Blue coins"));
            GameObject coinOffers = Panel("CoinOffersPanel", S, labels, "CoinsOffersHeaderText", "Coins");
            GameObject woodOffers = Panel("WoodOffersPanel", S, labels, "WoodOffersHeaderText", "Wood");
            GameObject blueCoinOffers = Panel("BlueCoinOffersPanel", S, labels, "BlueCoinsOffersHeaderText", "Blue coins");
            Set(resourceScript, "CoinsOfferContent", Ui("CoinsOfferContent", coinOffers.transform));
            Set(resourceScript, "WoodOfferContent", Ui("WoodOfferContent", woodOffers.transform));
            Set(resourceScript, "BlueCoinsOfferContent", Ui("BlueCoinsOfferContent", blueCoinOffers.transform));
            GameObject resourceSlot = OfferPanel("ResourceOffer", P, false);
            Text quantity = Text("ResourceOfferQuantity", resourceSlot.transform.GetChild(0));
            Image("ResourceOfferIcon", quantity.transform);
            Set(resourceScript, "ResourceOfferSlotPrefab", resourceSlot);
            Set(resourceScript, "CoinImage", coin);
            Set(resourceScript, "GemImage", gem);
            Set(resourceScript, "CoinsImage", Sprite("Coins"));
            Set(resourceScript, "WoodImage", Sprite("Wood"));
            Set(resourceScript, "BlueCoins", Sprite("BlueCoins"));
            GameObject selling = Panel("SellingPanel", S, labels, "SellHeaderText", "Sell");
            var sellScript = selling.AddComponent<SellPanel>();
            GameObject sellContent = Ui("SellContent", selling.transform);
            for (int i = 0; i < 21; i++) Image("SellSlot" + i + "Item", Button("SellSlot" + i, sellContent.transform).transform);
            Set(sellScript, "SellContent", sellContent);
            Set(sellScript, "InventorySlotButton", slotTemplate);
            Set(sellScript, "UnlockableSlotTexture", lockedSlot);
            Set(shopLayout, "DailyOffersPanel", daily);
            Set(shopLayout, "LuckOffersPanel", luck);
            Set(shopLayout, "BoosterOffersPanel", booster);
            Set(shopLayout, "HouseOffersPanel", houseOffers);
            Set(shopLayout, "EnergyOffersPanel", energyOffers);
            Set(shopLayout, "ResourceOffersPanel", resources);
            Set(shopLayout, "CoinOffersPanel", coinOffers);
            Set(shopLayout, "WoodOffersPanel", woodOffers);
            Set(shopLayout, "BlueCoinOffersPanel", blueCoinOffers);
            Set(shopLayout, "SellingPanel", selling);

            var shopUi = uiObject.GetComponent<ShopUIManager>();
            GameObject buy = Ui("BuyConfirmationDialog", C, false);
            var buyScript = buy.AddComponent<BuyConfirmationDialog>();
            Set(buyScript, "ConfirmBuyText", Text("ConfirmBuyText", buy.transform));
            Set(buyScript, "ConfirmBuyObjectImage", Image("ConfirmBuyImage", buy.transform));
            Button confirmBuy = Button("ConfirmBuyButton", buy.transform, null, "Buy");
            labels["ConfirmBuyButtonText"] = Label(confirmBuy);
            Set(buyScript, "ConfirmBuyButton", confirmBuy);
            CloseButton(buy, buyScript.Close);
            Set(shopUi, "BuyConfirmationDialog", buyScript);
            GameObject sell = Ui("SellConfirmationDialog", C, false);
            var sellDialog = sell.AddComponent<SellConfirmationDialog>();
            Set(sellDialog, "sellPanel", sellScript);
            Set(sellDialog, "ConfirmSellText", Text("ConfirmSellText", sell.transform));
            Set(sellDialog, "ConfirmSellObjectImage", Image("ConfirmSellImage", sell.transform));
            Button confirmSell = Button("ConfirmSellButton", sell.transform, null, "Sell");
            labels["ConfirmSellButtonText"] = Label(confirmSell);
            Set(sellDialog, "ConfirmSellButton", confirmSell);
            CloseButton(sell, sellDialog.Close);
            Set(shopUi, "SellConfirmationDialog", sellDialog);
            Set(shopUi, "AlertDialogContainer", Alert("ShopAlert", C, null, null));
            GameObject gemsAlert = Ui("GemsAlertDialog", C, false);
            var gemsAlertScript = gemsAlert.AddComponent<GemsAlertDialog>();
            Set(gemsAlertScript, "alertText", Text("GemsAlertText", gemsAlert.transform));
            labels["GemsDialogWatchAdText"] = Label(Button("GemsAlertWatchAdButton", gemsAlert.transform, rewardedVideo.ShowRewardedVideo, "Watch an ad for gems!"));
            CloseButton(gemsAlert, gemsAlertScript.Close);
            Set(shopUi, "GemsAlertDialogContainer", gemsAlert);

            // The interface states.
            var interior = uiObject.GetComponent<InteriorState>();
            Set(interior, "DecorationModeButton", decorationButton.gameObject);
            Set(interior, "InventoryButton", menuButton.gameObject);
            Set(interior, "ShopButton", shopButton.gameObject);
            Set(interior, "QuestsButton", questsButton.gameObject);
            Set(interior, "EnergyButton", energyButton.gameObject);
            Set(interior, "DailyChestSlider", dailyChestSlider.gameObject);
            Set(uiObject.GetComponent<DecorationGrid>(), "Grid", grid);
            var cameraManager = managersObject.GetComponent<CameraManager>();
            Button cameraButton = Button("CameraButton", C, cameraManager.ToggleDecorationView, null, false);
            var select = uiObject.GetComponent<SelectState>();
            Set(select, "BackButton", Button("BackButton", C, uiState.ToInterior, null, false).gameObject);
            Set(select, "CameraButton", cameraButton.gameObject);
            var move = uiObject.GetComponent<MoveState>();
            Set(move, "RotateButton", Button("RotateButton", C, move.Rotate, null, false).gameObject);
            Set(move, "CameraButton", cameraButton.gameObject);
            Set(move, "ConfirmButton", Button("ConfirmButton", C, move.Confirm, null, false).gameObject);
            Set(move, "StoreButton", Button("StoreButton", C, move.Store, null, false).gameObject);
            Set(move, "CancelButton", Button("CancelButton", C, move.Cancel, null, false).gameObject);

            // ---- The other canvases ----
            var worldCanvas = Ui("WorldDialogCanvas", null);
            worldCanvas.AddComponent<Canvas>();
            GameObject worldDialog = Ui("WorldDialogBackground", worldCanvas.transform, false);
            var overWorld = uiObject.GetComponent<OverWorldDialog>();
            Set(overWorld, "_dialogText", Text("WorldDialogText", worldDialog.transform));
            Set(overWorld, "UICanvas", mainCanvas);
            Set(overWorld, "WorldDialogBackground", worldDialog);
            var showing = managersObject.GetComponent<Showing>();
            Button("WorldDialogCloseButton", worldDialog.transform, overWorld.Close, "OK").onClick.AddPersistentListener(showing.StopPossing);

            GameObject rewardsCanvas = Ui("RewardsCanvas", null, false);
            rewardsCanvas.AddComponent<Canvas>();
            var rewardLayout = managersObject.GetComponent<RewardLayoutMediator>();
            Set(rewardLayout, "UICanvas", mainCanvas);
            Set(rewardLayout, "RewardsCanvas", rewardsCanvas);
            var rewardFrames = Ui("RewardFramesCanvas", null);
            rewardFrames.AddComponent<Canvas>();
            Set(rewardLayout, "RewardShowBackGround", Ui("RewardShowBackground", rewardFrames.transform).transform);
            GameObject frame = Ui("RewardFrame", P);
            frame.AddComponent<CanvasGroup>();
            frame.AddComponent<LayoutElement>();
            frame.AddComponent<RewardFrame>();
            Image("RewardItemImage", Ui("RewardFrameImage", frame.transform).transform);
            Text("RewardItemName", Ui("RewardTextFrame", frame.transform).transform);
            Button("RewardButton", frame.transform, null, "Claim");
            Set(rewardLayout, "RewardFramePrefab", frame);

            var fadeCanvas = Ui("FadeCanvas", null);
            fadeCanvas.AddComponent<Canvas>();
            Image fade = Image("FadeImage", fadeCanvas.transform);
            fade.color = Color.black;
            Set(uiObject.GetComponent<FadeManager>(), "fadeImage", fade);

            var dialogCanvas = Ui("DialogCanvas", null);
            dialogCanvas.AddComponent<Canvas>();
            Transform D = dialogCanvas.transform;
            GameObject exitPanel = Ui("ExitDialogPanel", D, false);
            labels["ExitDialogText"] = Text("ExitDialogText", exitPanel.transform, "Are you sure you want to exit?");
            labels["ExitButtonText"] = Label(Button("ExitButton", exitPanel.transform, exitDialog.ExitApplication, "Exit"));
            cancels.Add(Label(Button("ExitCancelButton", exitPanel.transform, exitDialog.Close, "Cancel")));
            Set(exitDialog, "panel", exitPanel);
            var rate = new GameObject("RateDialog").AddComponent<RateDialog>();
            GameObject ratePanel = Ui("RateDialogPanel", D, false);
            labels["RateText"] = Text("RateText", ratePanel.transform, "Would you like to rate our game?");
            labels["RateButtonText"] = Label(Button("RateButton", ratePanel.transform, rate.OpenRatePage, "Rate"));
            Button("RateCloseButton", ratePanel.transform, rate.Close);
            Set(rate, "rateDialog", ratePanel);
            var tutorialObject = new GameObject("Tutorial");
            var tutorial = tutorialObject.AddComponent<TutorialLayout>();
            var tutorialMediator = tutorialObject.GetComponent<TutorialLayoutMediator>();
            GameObject tutorialCanvas = Ui("TutorialCanvas", D, false);
            Set(tutorial, "TutorialCanvas", tutorialCanvas);
            Set(tutorial, "tutorialLayoutMediator", tutorialMediator);
            Set(tutorialMediator, "tutorialImages", Enumerable.Range(1, 9).Select(i => Sprite("Tutorial" + i)).ToArray());
            Set(tutorialMediator, "activityName", Text("TutorialActivityName", tutorialCanvas.transform));
            Set(tutorialMediator, "tutorialImage", Image("TutorialImage", tutorialCanvas.transform));
            Set(tutorialMediator, "dialogText", Text("TutorialText", tutorialCanvas.transform));
            Set(tutorialMediator, "rightButton", Button("TutorialRightButton", tutorialCanvas.transform, tutorialMediator.SwipeRight));
            Set(tutorialMediator, "leftButton", Button("TutorialLeftButton", tutorialCanvas.transform, tutorialMediator.SwipeLeft));
            Button("TutorialCloseButton", tutorialCanvas.transform, tutorial.CloseLayout);
            Set(uiManagers, "questLayoutMediator", quests);
            Set(uiManagers, "boostersLayoutMediator", boostersMediator);
            Set(uiManagers, "tutorialLayout", tutorial);

            // ---- The modules' serialized references ----
            var language = managersObject.GetComponent<LanguageManager>();
            Set(language, "englishTexts", Data("EnglishTexts.json"));
            Set(language, "spanishTexts", Data("SpanishTexts.json"));
            var mediator = new GameObject("UILanguageMediator").AddComponent<UILanguageMediator>();
            Set(language, "uiLanguageMediator", mediator);
            Set(mediator, "DropTexts", drops.ToArray());
            Set(mediator, "CancelTexts", cancels.ToArray());
            Set(mediator, "ClaimTexts", claims.ToArray());
            foreach (var label in labels) Set(mediator, label.Key, label.Value);
            Set(mediator, "WoodAvailabiltyText", treePanels.transform.GetChild(0).Find("WoodAvailabilityLabel").GetComponent<Text>());
            Set(mediator, "DropAvailabilityText", treePanels.transform.GetChild(0).Find("DropAvailabilityLabel").GetComponent<Text>());
            var items = managersObject.GetComponent<GameItemManager>();
            items.AllGameItemData = Data("GameItemData.json");
            items.SpanishAllGameItemData = Data("SpanishJsons/SpanishGameItemData.json");
            items.AllBlueprintItemData = Data("BluepirntItemData.json");
            items.SpanishAllBlueprintItemData = Data("SpanishJsons/SpanishBluepirntItemData.json");
            var offers = managersObject.GetComponent<OfferFactory>();
            offers.GameItemOfferData = Data("GameItemOfferData.json");
            offers.SpanishGameItemOfferData = Data("SpanishJsons/SpanishGameItemOfferData.json");
            offers.ResourcesOfferData = Data("ResourcesOfferData.json");
            offers.SpanishResourcesOfferData = Data("SpanishJsons/SpanishResourcesOfferData.json");
            offers.GeneralOffersData = Data("GeneralOffersData.json");
            offers.SpanishGeneralOffersData = Data("SpanishJsons/SpanishGeneralOffersData.json");
            managersObject.GetComponent<ShopManager>().OfferFactory = offers;
            var rewards = managersObject.GetComponent<RewardFactory>();
            Set(rewards, "GameItemRewardData", Data("GameItemRewardData.json"));
            Set(rewards, "ResourceRewardData", Data("ResourceRewardData.json"));
            var questFactory = managersObject.GetComponent<QuestFactory>();
            Set(questFactory, "JsonData", Data("QuestData.json"));
            Set(questFactory, "SpanishJsonData", Data("SpanishJsons/SpanishQuestData.json"));

            Set(character_, "CharacterAnimator", animator);
            Set(character_, "CharacterTransofrm", character.transform);
            Set(character_, "Bait", bait);
            Set(character_, "tools", tools);
            Set(character_, "ActionButton", actionButton.gameObject);
            Set(character_, "ActionButtonImage", actionButton.GetComponent<Image>());
            Set(character_, "ActionButtonImages", new[] { "Hand", "Axe", "FishingRod", "InsectNet", "Shovel", "Reel" }.Select(n => Sprite(n + "Action")).ToArray());
            var movement = managersObject.GetComponent<MovementController>();
            Set(movement, "CharacterTransform", character.transform);
            Set(movement, "CharacterAnimator", animator);
            Set(movement, "CharacterRigidbody", body);
            var fishing = managersObject.GetComponent<Fishing>();
            Set(fishing, "Bait", bait.transform);
            Set(fishing, "BaitSpot", baitSpot.transform);
            var feedback = managersObject.GetComponent<FeedbackMessage>();
            Set(feedback, "FeedbackCanvas", feedbackCanvas);
            Set(feedback, "MessageTextPrefab", messagePrefab);
            Set(managersObject.GetComponent<TreesFeedback>(), "HalosParent", halos.transform);
            var itemFactory = managersObject.GetComponent<ItemSpawnFactory>();
            Set(itemFactory, "ItemSpawnPointsHolder", itemPoints.transform);
            Set(itemFactory, "DiggingSpotPrefab", diggingSpot);
            Set(itemFactory, "DigableObjects", digables);
            Set(managersObject.GetComponent<FishSpawnFactory>(), "FishSpawnPointsHolder", fishPoints.transform);
            Set(managersObject.GetComponent<FishSpawnFactory>(), "fishShadowPrefab", fishShadow);
            Set(managersObject.GetComponent<InsectSpawnFactory>(), "InsectSpawnPointsHolder", insectPoints.transform);
            var modifier = managersObject.GetComponent<HouseModifier>();
            Set(modifier, "wallRight", wallRight);
            Set(modifier, "wallLeft", wallLeft);
            Set(modifier, "wallFront", wallFront);
            Set(modifier, "wallBackRight", wallBackRight);
            Set(modifier, "wallBackLeft", wallBackLeft);
            Set(modifier, "floor", floor.transform);
            Set(modifier, "hall", hall.transform);
            var decorationFeedback = managersObject.GetComponent<DecorationFeedback>();
            Set(decorationFeedback, "FeedbackShadow", shadow);
            Set(managersObject.GetComponent<SymmetricalFurniture>(), "DecorationFeedback", decorationFeedback);
            Set(managersObject.GetComponent<AsymmetricalFurniture>(), "DecorationFeedback", decorationFeedback);
            var sounds = managersObject.GetComponent<SoundLibrary>();
            foreach (var sound in new Dictionary<string, string> {
                { "dropSound", "DROP_SOUND" }, { "baitSound", "BAIT_PLOP" }, { "buyingSound", "BUYING_SOUND" },
                { "sellingSound", "SELLING_SOUND" }, { "grabItemSound", "GRAB_ITEM_SOUND" }, { "netSound", "NET_SOUND" },
                { "reelSound", "REEL_SOUND" }, { "rewardSound", "REWARD_SOUND" }, { "shovelSound", "SHOVEL_SOUND" },
                { "woodChopSound1", "WOOD_CHOP_SOUND_1" }, { "woodChopSound2", "WOOD_CHOP_SOUND_2" }, { "woodChopSound3", "WOOD_CHOP_SOUND_3" },
                { "inventoryDropSound", "INVENTORY_DROP_SOUND" }, { "errorSound", "ERROR_SOUND" }, { "fishBiteSound", "FISH_BITE_SOUND" },
                { "GUIPop", "GUI_POP" } })
                Set(sounds, sound.Key, Clip(sound.Value));
            Set(managersObject.GetComponent<MusicLibrary>(), "music", Clip("MAIN_MUSIC"));
            shadowScript.bait = bait;
        }

        static void SpawnPoint(string name, Transform holder, Vector3 position, float spread)
        {
            var point = Obj(name, holder, position);
            Obj(name + "Waypoint1", point.transform, new Vector3(spread, 0, 0));
            Obj(name + "Waypoint2", point.transform, new Vector3(-spread, 0, spread));
            Obj(name + "Waypoint3", point.transform, new Vector3(0, 0, -spread));
        }

        static Transform Wall(string name, Transform house, float yRotation)
        {
            var wall = Obj(name, house);
            wall.transform.localRotation = Quaternion.Euler(0, yRotation, 0);
            wall.AddComponent<MeshRenderer>();
            Collider<BoxCollider>(wall, false);
            return wall.transform;
        }

        static void Door(string name, Transform parent, Vector3 position, Transform destination, bool toInterior)
        {
            var door = Obj(name, parent, position);
            Collider<BoxCollider>(door, true).size = new Vector3(2, 2, 0.5f);
            var teleport = door.AddComponent<TeleportPoint>();
            Set(teleport, "destinationPoint", destination);
            Set(teleport, "ToHouseInterior", toInterior);
        }

        /// <summary>A furniture prefab: symmetrical pieces are square, the others two cells long.</summary>
        static void Furniture(int id, Transform holder)
        {
            var piece = Obj(id.ToString(), holder);
            piece.tag = "Furniture";
            var script = piece.AddComponent<Furniture>();
            script.FurnitureId = id;
            script.IsSymmetrical = id % 3 == 0;
            script.Width = 1;
            script.Length = script.IsSymmetrical ? 1 : 2;
            var box = Collider<BoxCollider>(piece, false);
            box.size = new Vector3(script.Length, 1, script.Width);
            box.center = new Vector3(0, 0.5f, 0);
            piece.AddComponent<MeshRenderer>();
            Resources.Register("Prefabs/Furnitures/" + id, piece);
        }

        static Text Label(Button button) { return button.transform.GetChild(0).GetComponent<Text>(); }

        static void CloseButton(GameObject dialog, UnityAction close)
        {
            cancels.Add(Label(Button(dialog.name.Replace("Dialog", "") + "CloseButton", dialog.transform, close, "Cancel")));
        }

        static GameObject Alert(string name, Transform parent, Dictionary<string, Text> labels, string labelKey, string label = null)
        {
            GameObject dialog = Ui(name + "Dialog", parent, false);
            var alert = dialog.AddComponent<AlertDialog>();
            Set(alert, "alertText", Text(name + "Text", dialog.transform));
            if (labelKey != null) labels[labelKey] = Text(name + "Hint", dialog.transform, label);
            Button(name + "CloseButton", dialog.transform, alert.Close, "OK");
            return dialog;
        }

        static GameObject Panel(string name, Transform shop, Dictionary<string, Text> labels, string headerKey, string header)
        {
            GameObject panel = Ui(name, shop, false);
            labels[headerKey] = Text(name + "Header", panel.transform, header);
            return panel;
        }

        /// <summary>An offer slot as the offer scripts read it: name, framed image, buy button with its price and currency.</summary>
        static GameObject OfferPanel(string name, Transform parent, bool dimmable)
        {
            GameObject panel = Ui(name, parent);
            if (dimmable) panel.AddComponent<CanvasGroup>();
            Text(name + "Name", panel.transform);
            Image(name + "Image", Ui(name + "Frame", panel.transform).transform);
            Button buy = Button(name + "BuyButton", panel.transform);
            Text(name + "Price", buy.transform);
            Image(name + "Currency", buy.transform);
            return panel;
        }

        /// <summary>An options dialog: close button, title, then the action buttons in the order the factory reads them.</summary>
        static GameObject OptionsDialog<T>(string kind, Transform parent, Dictionary<string, Text> labels, params string[] actions) where T : MonoBehaviour
        {
            GameObject dialog = Ui(kind + "ItemOptionsDialog", parent, false);
            T script = dialog.AddComponent<T>();
            Button(kind + "OptionsCloseButton", dialog.transform, (UnityAction)System.Delegate.CreateDelegate(typeof(UnityAction), script, "Close"));
            Text(kind + "OptionsTitle", dialog.transform);
            foreach (string action in actions)
            {
                Text label = Label(Button(kind + action + "Button", dialog.transform, null, action));
                if (action == "Drop") drops.Add(label);
                else labels[action == "Use" ? "UseButtonText" : "PlaceButtonText"] = label;
            }
            return dialog;
        }
    }
}
