/*
 * Builds the game's fixed data tables in code and writes each one to its own JSON file: offers,
 * game items, blueprints, quests, rewards, and the English and Spanish text tables. Each generator
 * method fills a new list with constructor calls, serializes the whole list with LitJson's
 * JsonMapper.ToJson, logs the text with Debug.Log, and overwrites a file with a fixed name under
 * Application.dataPath. The lists are linked only by matching numbers. Offer, reward and quest
 * rows name game items by the ids that GenerateGameItemDataFile and GenerateBlueprintItemDataFile
 * write, so an id changed in one method has to be changed in the others by hand. Start runs three
 * of the generators when the component starts, and the other generators are public methods that
 * run only when called. The one field is overwritten by every generator, and only the method that
 * set it reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// As a MonoBehaviour, this class does nothing until it is attached to an active GameObject.
/// Entering Play Mode in a scene that holds it rewrites the three files that Start generates.
/// </summary>
public class JsonGen : MonoBehaviour
{
    /// <summary>
    /// Holds the JSON text of whichever generator ran last. JsonMapper.ToJson returns a string,
    /// which LitJson wraps as JsonData on assignment, and ToString gives that same text back for
    /// writing. Every generator assigns this field before it reads it, so no value is carried from
    /// one call to the next.
    /// </summary>
    private JsonData jsonData;
		
    /// <summary>
    /// Unity calls Start once for this component, before its first frame update, and only while the
    /// component is enabled.
    /// </summary>
    void Start() 
    {
        // The three calls do not depend on each other: each builds its own list and writes its own
        // file. Their order matters only on failure. An exception in GenerateOffers, such as an
        // IOException from the write, ends Start before either text file is written.
        GenerateOffers();
        GenerateEnglishTexts();
        GenerateSpanishTexts();
    }

    // GENERAL OFFERS

    public void GenerateOffers()
    {
        // Rows here carry a category string as the fourth argument (HOUSE_OFFER, ENERGY_OFFER or
        // BOOSTER_OFFER) and, unlike GameItemOffer rows, point at no game item. The ids 4001 and
        // 3005 to 3007 repeat none of the offer ids used in GenerateGameItemOffers (3000 to 3004
        // and 4002 to 4005) or in GenerateResourceOffers.
        List<Offer> OffersIds = new List<Offer>();

        // This is the only row in the list with false as its sixth argument and the only one whose
        // fifth argument has four digits (5200). The other three rows use 20, 100 and 100.
        Offer offer = new Offer(4001, "House Upgrade", "GENERIC_OFFER", "HOUSE_OFFER", 5200, false);
        OffersIds.Add(offer);

        offer = new Offer(3005, "Energy Refill", "GENERIC_OFFER", "ENERGY_OFFER", 20, true);
        OffersIds.Add(offer);

        offer = new Offer(3006, "Energy Upgrade", "GENERIC_OFFER", "ENERGY_OFFER", 100, true);
        OffersIds.Add(offer);

        offer = new Offer(3007, "Inventory Upgrade", "GENERIC_OFFER", "BOOSTER_OFFER", 100, true);
        OffersIds.Add(offer);

        // The list serializes as one JSON array with one object per row, in the order the rows
        // were added. Each object holds the members that JsonMapper finds on Offer.
        jsonData = JsonMapper.ToJson(OffersIds);
        Debug.Log(jsonData);
        // File.WriteAllText creates the file, or replaces its whole content if it already exists.
        // In the Unity Editor, Application.dataPath is the project's Assets folder. If the write
        // throws, the log line above has already run and nothing is written.
        File.WriteAllText(Application.dataPath + "/GeneralOffersData.json", jsonData.ToString());
    }

    // GAME ITEM OFFERS

    public void GenerateGameItemOffers()
    {
        // Each row names a game item through its seventh argument. The rows fall into four groups:
        // paired furniture and blueprint DAILY_OFFER rows, two LUCK_OFFER rows, NO_OFFER rows for
        // collectables, and HOUSE_OFFER rows for floors and wallpapers. The item ids come from
        // GenerateGameItemDataFile and GenerateBlueprintItemDataFile.
        List<GameItemOffer> Offers = new List<GameItemOffer>();

        // In every furniture and blueprint row, the first and seventh arguments are equal and the
        // fifth argument is three times the eighth. For example, 540 = 3 × 180 here, and 270 = 3 ×
        // 90 for the blueprint row 2000.
        GameItemOffer offer = new GameItemOffer(1000, "Green Double Bed", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1000, 180);
        Offers.Add(offer);

        // Blueprint offer paired with item 1000. The seventh argument, 2000, must match the
        // BlueprintItem id written by GenerateBlueprintItemDataFile.
        offer = new GameItemOffer(2000, "Green Double Bed Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2000, 90);
        Offers.Add(offer);

        // The furniture values run in a three-row cycle: (540, 180) for 1000, (720, 240) for 1001
        // and (600, 200) for 1002. The cycle starts again at 1003 and continues through 1026.
        offer = new GameItemOffer(1001, "Dark Wood Bookshelf", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1001, 240);
        Offers.Add(offer);

        // Blueprint rows follow the same cycle at (270, 90), (360, 120) and (288, 96), always
        // directly after the furniture row they pair with. For example, 2001 follows 1001.
        offer = new GameItemOffer(2001, "Dark Wood Bookshelf Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2001, 120);
        Offers.Add(offer);

        offer = new GameItemOffer(1002, "Big Fireplace", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1002, 200);
        Offers.Add(offer);

        offer = new GameItemOffer(2002, "Big Fireplace Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2002, 96);
        Offers.Add(offer);

        offer = new GameItemOffer(1003, "Red Double Bed", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1003, 180);
        Offers.Add(offer);

        offer = new GameItemOffer(2003, "Red Double Bed Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2003, 90);
        Offers.Add(offer);

        offer = new GameItemOffer(1004, "Green Bed", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1004, 240);
        Offers.Add(offer);

        offer = new GameItemOffer(2004, "Green Bed Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2004, 120);
        Offers.Add(offer);

        offer = new GameItemOffer(1005, "Red Bed", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1005, 200);
        Offers.Add(offer);

        offer = new GameItemOffer(2005, "Red Bed Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2005, 96);
        Offers.Add(offer);

        offer = new GameItemOffer(1006, "Wood Bookshelf", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1006, 180);
        Offers.Add(offer);

        offer = new GameItemOffer(2006, "Wood Bookshelf Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2006, 90);
        Offers.Add(offer);

        offer = new GameItemOffer(1007, "Knowledge Bookcase", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1007, 240);
        Offers.Add(offer);

        offer = new GameItemOffer(2007, "Knowledge Bookcase Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2007, 120);
        Offers.Add(offer);

        offer = new GameItemOffer(1008, "Non-suspicious Closet", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1008, 200);
        Offers.Add(offer);

        offer = new GameItemOffer(2008, "Non-suspicious Closet Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2008, 96);
        Offers.Add(offer);

        offer = new GameItemOffer(1009, "Bedside Table", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1009, 180);
        Offers.Add(offer);

        offer = new GameItemOffer(2009, "Bedside Table Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2009, 90);
        Offers.Add(offer);

        offer = new GameItemOffer(1010, "Big Bureau", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1010, 240);
        Offers.Add(offer);

        offer = new GameItemOffer(2010, "Big Bureau Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2010, 120);
        Offers.Add(offer);

        offer = new GameItemOffer(1011, "Plastic Flowers Table", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1011, 200);
        Offers.Add(offer);

        offer = new GameItemOffer(2011, "Plastic Flowers Table Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2011, 96);
        Offers.Add(offer);

        offer = new GameItemOffer(1012, "Big Clock", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1012, 180);
        Offers.Add(offer);

        offer = new GameItemOffer(2012, "Big Clock Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2012, 90);
        Offers.Add(offer);

        offer = new GameItemOffer(1013, "Classy Fireplace", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1013, 240);
        Offers.Add(offer);

        offer = new GameItemOffer(2013, "Classy Fireplace Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2013, 120);
        Offers.Add(offer);

        offer = new GameItemOffer(1014, "Kitchen Cabinet", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1014, 200);
        Offers.Add(offer);

        offer = new GameItemOffer(2014, "Kitchen Cabinet Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2014, 96);
        Offers.Add(offer);

        offer = new GameItemOffer(1015, "Kitchen Cupboard", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1015, 180);
        Offers.Add(offer);

        offer = new GameItemOffer(2015, "Kitchen Cupboard Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2015, 90);
        Offers.Add(offer);

        offer = new GameItemOffer(1016, "Red Chair", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1016, 240);
        Offers.Add(offer);

        offer = new GameItemOffer(2016, "Red Chair Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2016, 120);
        Offers.Add(offer);

        offer = new GameItemOffer(1017, "Green Kitchen Cupboard", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1017, 200);
        Offers.Add(offer);

        offer = new GameItemOffer(2017, "Green Kitchen Cupboard Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2017, 96);
        Offers.Add(offer);

        offer = new GameItemOffer(1018, "Red Table", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1018, 180);
        Offers.Add(offer);

        offer = new GameItemOffer(2018, "Red Table Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2018, 90);
        Offers.Add(offer);

        offer = new GameItemOffer(1019, "Blue Stove", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1019, 240);
        Offers.Add(offer);

        offer = new GameItemOffer(2019, "Blue Stove Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2019, 120);
        Offers.Add(offer);

        offer = new GameItemOffer(1020, "Floor Lamp", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1020, 200);
        Offers.Add(offer);

        offer = new GameItemOffer(2020, "Floor Lamp Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2020, 96);
        Offers.Add(offer);

        offer = new GameItemOffer(1021, "Rustic Couch", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1021, 180);
        Offers.Add(offer);

        offer = new GameItemOffer(2021, "Rustic Couch Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2021, 90);
        Offers.Add(offer);

        offer = new GameItemOffer(1022, "Rustic Armchair", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1022, 240);
        Offers.Add(offer);

        offer = new GameItemOffer(2022, "Rustic Armchair Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2022, 120);
        Offers.Add(offer);

        offer = new GameItemOffer(1023, "Red Couch", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1023, 200);
        Offers.Add(offer);

        offer = new GameItemOffer(2023, "Red Couch Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2023, 96);
        Offers.Add(offer);

        offer = new GameItemOffer(1024, "Red Armchair", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1024, 180);
        Offers.Add(offer);

        offer = new GameItemOffer(2024, "Red Airmchair Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2024, 90);
        Offers.Add(offer);

        offer = new GameItemOffer(1025, "Small Table", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1025, 240);
        Offers.Add(offer);

        offer = new GameItemOffer(2025, "Small Table Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2025, 120);
        Offers.Add(offer);

        offer = new GameItemOffer(1026, "Kitchen Table", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1026, 200);
        Offers.Add(offer);

        offer = new GameItemOffer(2026, "Kitchen Table Blueprint", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2026, 96);
        Offers.Add(offer);

        // These two LUCK_OFFER rows point at items 5005 and 5002, which GenerateGameItemDataFile
        // names Magical Lucky Chest (a PREMIUM_CHEST_ITEM) and Lucky Key. They, and the rows for
        // items 5000 and 5001 further down, are the only rows in this list with true as the sixth
        // argument.
        offer = new GameItemOffer(3002, "Magical Lucky Chest", "GAME_ITEM_OFFER", "LUCK_OFFER", 40, true, 5005, 25);
        Offers.Add(offer);

        offer = new GameItemOffer(3001, "Lucky Key", "GAME_ITEM_OFFER", "LUCK_OFFER", 12, true, 5002, 6);
        Offers.Add(offer);

        // Every NO_OFFER row has 0 as its fifth argument. Here the first and seventh arguments
        // differ: offer 6007 points at item 3000, Volcano Fish. The offer ids in this block are
        // neither contiguous nor in item order, so a row is matched to its item only through the
        // seventh argument.
        offer = new GameItemOffer(6007, "Volcano Fish", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3000, 8);
        Offers.Add(offer);

        offer = new GameItemOffer(6009, "Cosmos Fish", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3001, 12);
        Offers.Add(offer);

        offer = new GameItemOffer(60011, "Zebra Fish", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3002, 16);
        Offers.Add(offer);

        offer = new GameItemOffer(60013, "Boring Fish", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3003, 12);
        Offers.Add(offer);

        offer = new GameItemOffer(6015, "Joker Fish", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3004, 20);
        Offers.Add(offer);

        // The butterfly rows point at items 4000 to 4004, the same ids that the CATCH_INSECT
        // quests 200 to 204 target in GenerateQuests.
        offer = new GameItemOffer(6008, "Magma Butterfly", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4000, 4);
        Offers.Add(offer);

        offer = new GameItemOffer(60010, "Tiger Butterfly", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4001, 8);
        Offers.Add(offer);

        offer = new GameItemOffer(60012, "Blue Butterfly", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4002, 12);
        Offers.Add(offer);

        offer = new GameItemOffer(6014, "Ethereum Butterfly", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4003, 8);
        Offers.Add(offer);

        offer = new GameItemOffer(6016, "Copper Butterfly", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4004, 16);
        Offers.Add(offer);

        // From here, the rows point into the 5000 range of GenerateGameItemDataFile. For example,
        // Banana is offer 6000 and item 5003, while Coconut is offer 6001 and item 5004.
        offer = new GameItemOffer(6000, "Banana", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5003, 5);
        Offers.Add(offer);

        offer = new GameItemOffer(6001, "Coconut", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5004, 4);
        Offers.Add(offer);

        offer = new GameItemOffer(6017, "Pirate Soul", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5014, 35);
        Offers.Add(offer);

        offer = new GameItemOffer(6002, "Rare Skull", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5008, 4);
        Offers.Add(offer);

        offer = new GameItemOffer(6003, "Blue Rock", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5010, 78);
        Offers.Add(offer);

        offer = new GameItemOffer(6004, "Pile of Wood", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5011, 35);
        Offers.Add(offer);

        offer = new GameItemOffer(6005, "Seashell", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5012, 10);
        Offers.Add(offer);

        offer = new GameItemOffer(6006, "Unpolished Ruby", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5013, 15);
        Offers.Add(offer);

        offer = new GameItemOffer(6018, "Golden Seashell", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5015, 60);
        Offers.Add(offer);

        // These two rows pair true with a fifth argument of 0, unlike the LUCK_OFFER rows, which
        // pair true with 40 and 12. They point at item 5000, the CHEST_ITEM, and item 5001, the
        // MAP_ITEM.
        offer = new GameItemOffer(6019, "Lucky Chest", "GAME_ITEM_OFFER", "NO_OFFER", 0, true, 5000, 25);
        Offers.Add(offer);

        offer = new GameItemOffer(3000, "Treassure Map", "GAME_ITEM_OFFER", "NO_OFFER", 0, true, 5001, 15);
        Offers.Add(offer);

        // The two baits point at items 5006 and 5007, which GenerateGameItemDataFile gives their
        // own types, INSECT_BAIT_ITEM and FISH_BAIT_ITEM.
        offer = new GameItemOffer(3003, "Insect Bait", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5006, 5);
        Offers.Add(offer);

        offer = new GameItemOffer(3004, "Fish Bait", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5007, 5);
        Offers.Add(offer);

        // House offers for floors and wallpapers, paired with their items as OfferId says.
        offer = new GameItemOffer(4002, "Wooden Floor", "GAME_ITEM_OFFER", "HOUSE_OFFER", 250, false, 6000, 80);
        Offers.Add(offer);

        // The house rows come in two price steps. Wooden Floor and Plain Wallpaper (items 6000 and
        // 7000) use 250 and 80, and Stone Floor and Striped Wallpaper (items 6001 and 7001) use
        // 400 and 130.
        offer = new GameItemOffer(4003, "Plain Wallpaper", "GAME_ITEM_OFFER", "HOUSE_OFFER", 250, false, 7000, 80);
        Offers.Add(offer);

        offer = new GameItemOffer(4004, "Stone Floor", "GAME_ITEM_OFFER", "HOUSE_OFFER", 400, false, 6001, 130);
        Offers.Add(offer);

        offer = new GameItemOffer(4005, "Striped Wallpaper", "GAME_ITEM_OFFER", "HOUSE_OFFER", 400, false, 7001, 130);
        Offers.Add(offer);

        // The whole list is written as one array in the order the rows were added. The file name
        // differs from GenerateOffers' file, so the two offer lists are stored separately.
        jsonData = JsonMapper.ToJson(Offers);
        Debug.Log(jsonData);
        File.WriteAllText(Application.dataPath + "/GameItemOfferData.json", jsonData.ToString());
    }

    // RESOURCE OFFERS

    public void GenerateResourceOffers()
    {
        // Each row names a resource by a string as its seventh argument, with a number as its
        // eighth, and points at no game item id. The third and fourth arguments are both
        // RESOURCE_OFFER, and every row passes true as the sixth argument and false as the ninth.
        List<ResourceOffer> Offers = new List<ResourceOffer>();

        // The rows come in pairs per resource, where the second row doubles the fifth argument.
        // Coins go from 20 to 40 and wood from 20 to 40.
        ResourceOffer offer = new ResourceOffer(5002, "Sack of Coins", "RESOURCE_OFFER", "RESOURCE_OFFER", 20, true, "COIN_RESOURCE", 260, false);
        Offers.Add(offer);

        // Doubling the fifth argument more than doubles the eighth. Here 2 × 260 = 520, but this
        // row gives 624. For wood, 2 × 180 = 360 against 432.
        offer = new ResourceOffer(5004, "Chest of Coins", "RESOURCE_OFFER", "RESOURCE_OFFER", 40, true, "COIN_RESOURCE", 624, false);
        Offers.Add(offer);

        offer = new ResourceOffer(5008, "Chest of Wood", "RESOURCE_OFFER", "RESOURCE_OFFER", 20, true, "WOOD_RESOURCE", 180, false);
        Offers.Add(offer);

        offer = new ResourceOffer(5009, "Mountain of Wood", "RESOURCE_OFFER", "RESOURCE_OFFER", 40, true, "WOOD_RESOURCE", 432, false);
        Offers.Add(offer);

        // Blue coins follow the same rule on a smaller scale. A fifth argument of 12 gives 5, and
        // 24 gives 12 rather than 10.
        offer = new ResourceOffer(5011, "Bag of Blue Coins", "RESOURCE_OFFER", "RESOURCE_OFFER", 12, true, "BLUE_COIN_RESOURCE", 5, false);
        Offers.Add(offer);

        offer = new ResourceOffer(5012, "Sack of Blue Coins", "RESOURCE_OFFER", "RESOURCE_OFFER", 24, true, "BLUE_COIN_RESOURCE", 12, false);
        Offers.Add(offer);

        jsonData = JsonMapper.ToJson(Offers);
        Debug.Log(jsonData);
        // The file is replaced whole on each run, with the six rows in the order they were added.
        File.WriteAllText(Application.dataPath + "/ResourcesOfferData.json", jsonData.ToString());
    }

    //BLUEPRINT ITEM DATA

    public void GenerateBlueprintItemDataFile()
    {
        // Blueprint ids 2000 to 2026 are written here rather than in GenerateGameItemDataFile.
        // They are the ids that the blueprint rows of GenerateGameItemOffers point at and that
        // GenerateGameItemRewards hands out through RewardId.BLUEPRINTS. Every row uses
        // BLUEPRINT_ITEM and BASIC_RARITY.
        List<BlueprintItem> Blueprints = new List<BlueprintItem>();

        // The fifth argument runs in a three-row cycle of 145, 160 and 180, starting at 2000 and
        // repeating every three ids through 2026.
        BlueprintItem blueprint = new BlueprintItem(2000, "Green Double Bed Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2001, "Dark Wood Bookshelf Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2002, "Big Fireplace Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2003, "Red Double Bed Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2004, "Green Bed Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2005, "Red Bed Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2006, "Wood Bookshelf Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2007, "Knowledge Bookcase Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        Blueprints.Add(blueprint);

        // Each name here is a separate string literal, and nothing in this class checks it against
        // the name given to the same id in the offer lists.
        blueprint = new BlueprintItem(2008, "Non-suspicios Closet Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2009, "Bedside Table Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2010, "Big Bureau Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2011, "Plastic Flowers Table Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2012, "Big Clock Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2013, "Classy Fireplace Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2014, "Kitchen Cabinet Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2015, "Kitchen Cupboard Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2016, "Red Chair Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2017, "Green Kitchen Cupboard Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2018, "Red Table Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2019, "Blue Stove Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2020, "Floor Lamp Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2021, "Rustic Couch Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2022, "Rustic Armchair Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2023, "Red Couch Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2024, "Red Armchair Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2025, "Small Table Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        Blueprints.Add(blueprint);

        blueprint = new BlueprintItem(2026, "Kitchen Table Blueprint", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        Blueprints.Add(blueprint);

        // As in the other generators, the list serializes as one array, in the order the rows were
        // added.
        jsonData = JsonMapper.ToJson(Blueprints);
        Debug.Log(jsonData);
        // This output file name is the only place this class records where blueprint data is
        // written.
        File.WriteAllText(Application.dataPath + "/BluepirntItemData.json", jsonData.ToString());
    }

    // GAME ITEM DATA

    public void GenerateGameItemDataFile()
    {
        // This is the list of game items that the offer, quest and reward rows point at by id.
        // Furniture uses 1000 to 1026, fish 3000 to 3004, butterflies 4000 to 4004, other items
        // 5000 to 5015, floors 6000 to 6001 and wallpapers 7000 to 7001. Blueprint ids 2000 to
        // 2026 are not in this list. Every row uses BASIC_RARITY.
        List<GameItem> Items = new List<GameItem>();

        // Ids 1000 to 1026 are the same ids as the furniture offer rows and as the items given by
        // RewardId.FURNITURES[0] to [26].
        GameItem item = new GameItem(1000, "Green Double Bed", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1001, "Dark Wood Bookshelf", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1002, "Big Fireplace", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1003, "Red Double Bed", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1004, "Green Bed", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1005, "Red Bed", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1006, "Wood Bookshelf", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1007, "Knowledge Bookcase", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        // This name literal is independent of the name given to offer 1008 in
        // GenerateGameItemOffers, and nothing here ties the two together.
        item = new GameItem(1008, "Non-suspicios Closet", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1009, "Bedside Table", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1010, "Big Bureau", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1011, "Plastic Flowers Table", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1012, "Big Clock", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1013, "Classy Fireplace", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1014, "Kitchen Cabinet", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1015, "Kitchen Cupboard", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1016, "Red Chair", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1017, "Green Kitchen Cupboard", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1018, "Red Table", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1019, "Blue Stove", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1020, "Floor Lamp", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1021, "Rustic Couch", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1022, "Rustic Armchair", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1023, "Red Couch", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1024, "Red Armchair", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1025, "Small Table", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(1026, "Kitchen Table", "FURNITURE_ITEM", "BASIC_RARITY");
        Items.Add(item);

        // The fish are STANDARD_ITEM rows. Their ids 3000 to 3004 are the seventh arguments of the
        // fish NO_OFFER rows and the fourth arguments of quests 100 to 104.
        item = new GameItem(3000, "Volcano Fish", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(3001, "Cosmos Fish", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(3002, "Zebra Fish", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(3003, "Boring Fish", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(3004, "Joker Fish", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        // The butterflies, 4000 to 4004, are also STANDARD_ITEM and are targeted by the
        // CATCH_INSECT quests 200 to 204.
        item = new GameItem(4000, "Magma Butterfly", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(4001, "Tiger Butterfly", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(4002, "Blue Butterfly", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(4003, "Ethereum Butterfly", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(4004, "Copper Butterfly", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        // In the 5000 range the third argument varies by item, so chests, the map, the premium
        // chest and the two baits each get their own type string instead of STANDARD_ITEM.
        item = new GameItem(5000, "Lucky Chest", "CHEST_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5001, "Treassure Map", "MAP_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5002, "Lucky Key", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5003, "Banana", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5004, "Coconut", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5005, "Magical Lucky Chest", "PREMIUM_CHEST_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5006, "Insect Bait", "INSECT_BAIT_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5007, "Fish Bait", "FISH_BAIT_ITEM", "BASIC_RARITY");
        Items.Add(item);

        // The 5000 range skips ids (no 5009), so do not assume these ids are contiguous.
        item = new GameItem(5008, "Rare Skull", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        // CONVERSION_ITEM is used only by 5010, 5011 and 5013. Of those, 5010 and 5013 are also
        // handed out as rewards 236 and 233.
        item = new GameItem(5010, "Blue Rock", "CONVERSION_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5011, "Pile of Wood", "CONVERSION_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5012, "Seashell", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5013, "Unpolished Ruby", "CONVERSION_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5014, "Pirate Soul", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(5015, "Golden Seashell", "STANDARD_ITEM", "BASIC_RARITY");
        Items.Add(item);

        // Floors and wallpapers: 6000 and 7000 are the ones a new house has.
        item = new GameItem(6000, "Wooden Floor", "FLOOR_CARPET_ITEM", "BASIC_RARITY");
        Items.Add(item);

        // Floor and wallpaper ids follow offers 4002 to 4005: 4002 points at 6000, 4004 at 6001,
        // 4003 at 7000 and 4005 at 7001.
        item = new GameItem(6001, "Stone Floor", "FLOOR_CARPET_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(7000, "Plain Wallpaper", "WALLPAPER_ITEM", "BASIC_RARITY");
        Items.Add(item);

        item = new GameItem(7001, "Striped Wallpaper", "WALLPAPER_ITEM", "BASIC_RARITY");
        Items.Add(item);

        // The JSON array keeps the order the rows were added, grouped by id range rather than by
        // type.
        jsonData = JsonMapper.ToJson(Items);
        Debug.Log(jsonData);
        File.WriteAllText(Application.dataPath + "/GameItemData.json", jsonData.ToString());
    }

    // QUESTS

    public void GenerateQuests()
    {
        // Each quest row gives an id, display text, a quest type, a target item id and a count.
        // The display text is a separate literal, so changing the count or the item also means
        // editing the text. Quest 103, for example, reads "Catch 2 Boring Fishes" with item 3003
        // and count 2.
        List<Quest> Quests = new List<Quest>();

        // Quest ids are grouped in hundreds by type: 100 to 104 are CATCH_FISH, 200 to 204 are
        // CATCH_INSECT, and 300 is DIG_ITEM.
        Quest quest = new Quest(100, "Catch 1 Volcano Fish", "CATCH_FISH", 3000, 1);
        Quests.Add(quest);

        quest = new Quest(101, "Catch 1 Cosmos Fish", "CATCH_FISH", 3001, 1);
        Quests.Add(quest);

        quest = new Quest(102, "Catch 1 Zebra Fish", "CATCH_FISH", 3002, 1);
        Quests.Add(quest);

        quest = new Quest(103, "Catch 2 Boring Fishes", "CATCH_FISH", 3003, 2);
        Quests.Add(quest);

        quest = new Quest(104, "Catch 1 Joker Fish", "CATCH_FISH", 3004, 1);
        Quests.Add(quest);

        quest = new Quest(200, "Catch 2 Magma Butterflies", "CATCH_INSECT", 4000, 2);
        Quests.Add(quest);

        // Counts run from 1 to 3 across the quests. The 3 here matches the "3" in the text, just
        // as each other row's text matches its count.
        quest = new Quest(201, "Catch 3 Tiger Butterflies", "CATCH_INSECT", 4001, 3);
        Quests.Add(quest);

        quest = new Quest(202, "Catch 2 Blue Butterflies", "CATCH_INSECT", 4002, 2);
        Quests.Add(quest);

        quest = new Quest(203, "Catch 3 Ethereum Butterflies", "CATCH_INSECT", 4003, 3);
        Quests.Add(quest);

        quest = new Quest(204, "Catch 2 Copper Butterflies", "CATCH_INSECT", 4004, 2);
        Quests.Add(quest);

        // This is the only DIG_ITEM quest. It targets item 5008, Rare Skull, which is a
        // STANDARD_ITEM in the game item list.
        quest = new Quest(300, "Dig 3 Rare Skulls", "DIG_ITEM", 5008, 3);
        Quests.Add(quest);

        // The quests serialize in the order they were added, which is also ascending id order.
        jsonData = JsonMapper.ToJson(Quests);
        Debug.Log(jsonData);
        File.WriteAllText(Application.dataPath + "/QuestData.json", jsonData.ToString());
    }

    // GAME ITEM REWARDS

    public void GenerateGameItemRewards()
    {
        // Each reward row passes its id, the type GAME_ITEM, a count of 1 and a game item id. The
        // first seven rows use fixed reward ids, and the blueprint and furniture rows take their
        // ids from the RewardId.BLUEPRINTS and RewardId.FURNITURES arrays.
        List<GameItemReward> Rewards = new List<GameItemReward>();

        // The fixed rows are not in id order (201, 202 and then 200), and the JSON keeps the order
        // in which they were added. Reward 201 gives item 5000 (Lucky Chest), 202 gives 5002
        // (Lucky Key) and 200 gives 5001 (Treassure Map).
        GameItemReward reward = new GameItemReward(201, "GAME_ITEM", 1, 5000);
        Rewards.Add(reward);

        reward = new GameItemReward(202, "GAME_ITEM", 1, 5002);
        Rewards.Add(reward);

        reward = new GameItemReward(200, "GAME_ITEM", 1, 5001);
        Rewards.Add(reward);

        // Rewards 233 to 236 give items 5013, 5015, 5010 and 5014 in that order. The two lists are
        // matched row by row, not in sequence: 236 gives 5010, and 235 gives 5014.
        reward = new GameItemReward(233, "GAME_ITEM", 1, 5013);
        Rewards.Add(reward);

        reward = new GameItemReward(234, "GAME_ITEM", 1, 5015);
        Rewards.Add(reward);

        reward = new GameItemReward(236, "GAME_ITEM", 1, 5010);
        Rewards.Add(reward);

        reward = new GameItemReward(235, "GAME_ITEM", 1, 5014);
        Rewards.Add(reward);

        // Index i gives item 2000 + i for i from 0 to 26, so this method reads 27 entries of
        // RewardId.BLUEPRINTS. For example, BLUEPRINTS[5] gives item 2005, Red Bed Blueprint.
        reward = new GameItemReward(RewardId.BLUEPRINTS[0], "GAME_ITEM", 1, 2000);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[1], "GAME_ITEM", 1, 2001);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[2], "GAME_ITEM", 1, 2002);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[3], "GAME_ITEM", 1, 2003);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[4], "GAME_ITEM", 1, 2004);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[5], "GAME_ITEM", 1, 2005);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[6], "GAME_ITEM", 1, 2006);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[7], "GAME_ITEM", 1, 2007);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[8], "GAME_ITEM", 1, 2008);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[9], "GAME_ITEM", 1, 2009);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[10], "GAME_ITEM", 1, 2010);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[11], "GAME_ITEM", 1, 2011);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[12], "GAME_ITEM", 1, 2012);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[13], "GAME_ITEM", 1, 2013);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[14], "GAME_ITEM", 1, 2014);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[15], "GAME_ITEM", 1, 2015);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[16], "GAME_ITEM", 1, 2016);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[17], "GAME_ITEM", 1, 2017);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[18], "GAME_ITEM", 1, 2018);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[19], "GAME_ITEM", 1, 2019);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[20], "GAME_ITEM", 1, 2020);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[21], "GAME_ITEM", 1, 2021);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[22], "GAME_ITEM", 1, 2022);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[23], "GAME_ITEM", 1, 2023);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[24], "GAME_ITEM", 1, 2024);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[25], "GAME_ITEM", 1, 2025);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.BLUEPRINTS[26], "GAME_ITEM", 1, 2026);
        Rewards.Add(reward);

        // The same scheme applies to furniture: RewardId.FURNITURES[i] gives item 1000 + i. For
        // example, FURNITURES[26] gives 1026, Kitchen Table, and 27 entries are read here too.
        reward = new GameItemReward(RewardId.FURNITURES[0], "GAME_ITEM", 1, 1000);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[1], "GAME_ITEM", 1, 1001);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[2], "GAME_ITEM", 1, 1002);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[3], "GAME_ITEM", 1, 1003);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[4], "GAME_ITEM", 1, 1004);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[5], "GAME_ITEM", 1, 1005);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[6], "GAME_ITEM", 1, 1006);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[7], "GAME_ITEM", 1, 1007);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[8], "GAME_ITEM", 1, 1008);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[9], "GAME_ITEM", 1, 1009);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[10], "GAME_ITEM", 1, 1010);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[11], "GAME_ITEM", 1, 1011);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[12], "GAME_ITEM", 1, 1012);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[13], "GAME_ITEM", 1, 1013);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[14], "GAME_ITEM", 1, 1014);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[15], "GAME_ITEM", 1, 1015);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[16], "GAME_ITEM", 1, 1016);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[17], "GAME_ITEM", 1, 1017);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[18], "GAME_ITEM", 1, 1018);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[19], "GAME_ITEM", 1, 1019);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[20], "GAME_ITEM", 1, 1020);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[21], "GAME_ITEM", 1, 1021);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[22], "GAME_ITEM", 1, 1022);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[23], "GAME_ITEM", 1, 1023);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[24], "GAME_ITEM", 1, 1024);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[25], "GAME_ITEM", 1, 1025);
        Rewards.Add(reward);

        reward = new GameItemReward(RewardId.FURNITURES[26], "GAME_ITEM", 1, 1026);
        Rewards.Add(reward);


        // All 61 reward rows are written as one array in the order they were added: the fixed ids
        // first, then blueprints, then furniture.
        jsonData = JsonMapper.ToJson(Rewards);
        Debug.Log(jsonData);
        File.WriteAllText(Application.dataPath + "/GameItemRewardData.json", jsonData.ToString());
    }

    /// <summary>
    /// Writes the coin rewards. Unlike GameItemReward, whose third argument is 1 in every row, the
    /// third argument here varies (26, 58 and 125) and the fourth names a resource instead of an
    /// item id. Ids 100 to 102 are not used by any row in GenerateGameItemRewards.
    /// </summary>
    public void GenerateResourceRewards()
    {
        List<ResourceReward> Rewards = new List<ResourceReward>();

        ResourceReward reward = new ResourceReward(100, "RESOURCE", 26, "COIN_RESOURCE");
        Rewards.Add(reward);

        reward = new ResourceReward(101, "RESOURCE", 58, "COIN_RESOURCE");
        Rewards.Add(reward);

        reward = new ResourceReward(102, "RESOURCE", 125, "COIN_RESOURCE");
        Rewards.Add(reward);

        // The three rows serialize in ascending id order, which is also ascending order of the
        // third argument.
        jsonData = JsonMapper.ToJson(Rewards);
        Debug.Log(jsonData);
        File.WriteAllText(Application.dataPath + "/ResourceRewardData.json", jsonData.ToString());
    }

    // GAME TEXTS 

    public void GenerateEnglishTexts()
    {
        // Each text row pairs a TextKeys key with the string shown for it. Strings with {0}, {1}
        // or {2} use .NET composite-format placeholders. If they are filled with string.Format,
        // the call must pass at least as many arguments as the highest index plus one, or it
        // throws a FormatException.
        List<GameText> Texts = new List<GameText>();

        GameText text = new GameText(TextKeys.NO_COINS_RESOURCE, "You don't have enough coins!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_WOOD_RESOURCE, "You don't have enough wood!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_GEMS_RESOURCE, "You don't have enough gems!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_BLUE_COINS_RESOURCE, "You don't have enough blue coins!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_KEY, "You need a key to open the chest! I've seen some in the shop.");
        Texts.Add(text);

        // This is the one placeholder string among the warnings. Its {0} is the number of items to
        // drop.
        text = new GameText(TextKeys.CHEST_NEEDS_INVENTORY_SPACE, "You don't have space on your inventory, you need to drop {0} item(s)!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_ENERGY, "No energy");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_WOOD, "No wood");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_DROP, "Nothing");
        Texts.Add(text);

        text = new GameText(TextKeys.NEED_INVENTORY_SPACE, "You need to make space on your inventory first!");
        Texts.Add(text);

        text = new GameText(TextKeys.CHEST_SPAWNED, "A chest has spawned somwhere in the island");
        Texts.Add(text);

        text = new GameText(TextKeys.SOMETHING_WENT_WRONG, "Something went wrong");
        Texts.Add(text);

        // These two rows sit together without a blank line but are separate keys, each with one
        // {0} placeholder.
        text = new GameText(TextKeys.ACQUIRED_BLUE_COINS, "You have acquired {0} Blue Coins!");
        Texts.Add(text);
        text = new GameText(TextKeys.ACQUIRED_WOOD_STICKS, "You have acquired {0} Wood Sticks!");
        Texts.Add(text);

        text = new GameText(TextKeys.ACQUIRED_GEMS, "You have acquired {0} Gems!");
        Texts.Add(text);

        text = new GameText(TextKeys.OBTAINED_GEMS, "You have obtained {0} gems!");
        Texts.Add(text);

        text = new GameText(TextKeys.GEMS, "Gems");
        Texts.Add(text);

        text = new GameText(TextKeys.COINS, "Coins");
        Texts.Add(text);

        text = new GameText(TextKeys.WOOD, "Wood");
        Texts.Add(text);

        // SELL_ITEM takes two placeholders and BUY_ITEM three. The Spanish rows for these keys
        // keep the same indices, so the same argument list fills both languages.
        text = new GameText(TextKeys.SELL_ITEM, "Do you want to sell a/an {0} for {1} coins ?");
        Texts.Add(text);

        text = new GameText(TextKeys.BUY_ITEM, "Do you want to buy a/an {0} for the low price of {1} {2} ?");
        Texts.Add(text);

        text = new GameText(TextKeys.CANT_USE_IT, "This isn't the time to use that!");
        Texts.Add(text);

        // FISH_CAUGHT and BUTTERFLY_CAUGHT share the same English string but stay separate keys.
        // Spanish needs different articles for them: "un" for fish and "una" for butterflies.
        text = new GameText(TextKeys.FISH_CAUGHT, "You've caught a {0}");
        Texts.Add(text);

        text = new GameText(TextKeys.BUTTERFLY_CAUGHT, "You've caught a {0}");
        Texts.Add(text);

        text = new GameText(TextKeys.ITEM_FOUND, "You've found a {0}");
        Texts.Add(text);

        text = new GameText(TextKeys.AVAILABLE, "Available");
        Texts.Add(text);

        text = new GameText(TextKeys.MAX_HOUSE_LEVEL, "Your house can't be bigger!");
        Texts.Add(text);

        text = new GameText(TextKeys.MAX_ENERGY_CAPACITY, "You have the maximum energy capacity!");
        Texts.Add(text);

        text = new GameText(TextKeys.MAX_INVENTORY_CAPACITY, "You have the maximum inventory capacity!");
        Texts.Add(text);

        // The 29 English rows are written in the order they were added.
        jsonData = JsonMapper.ToJson(Texts);
        Debug.Log(jsonData);
        File.WriteAllText(Application.dataPath + "/EnglishTexts.json", jsonData.ToString());
    }

    /// <summary>
    /// Repeats the same 29 keys in the same order as GenerateEnglishTexts, with matching
    /// placeholder indices in every row. A key added to one method needs a row in the other, or
    /// that language's file will lack it.
    /// </summary>
    public void GenerateSpanishTexts()
    {
        List<GameText> Texts = new List<GameText>();

        GameText text = new GameText(TextKeys.NO_COINS_RESOURCE, "¡No tienes suficientes monedas!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_WOOD_RESOURCE, "¡No tienes suficiente madera!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_GEMS_RESOURCE, "¡No tienes suficientes gemas!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_BLUE_COINS_RESOURCE, "¡No tienes suficientes monedas azules!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_KEY, "Necesitas una llave para abrir el cofre! He visto algunas en la tienda");
        Texts.Add(text);

        // This row keeps the {0} of its English counterpart, the number of items to drop.
        text = new GameText(TextKeys.CHEST_NEEDS_INVENTORY_SPACE, "No tienes espacio en el inventario, necesitas tirar {0} item(s)!");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_ENERGY, "Sin energía");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_WOOD, "Sin madera");
        Texts.Add(text);

        text = new GameText(TextKeys.NO_DROP, "Nada");
        Texts.Add(text);

        text = new GameText(TextKeys.NEED_INVENTORY_SPACE, "Necesitas hacer espacio en tu inventario antes!");
        Texts.Add(text);

        text = new GameText(TextKeys.CHEST_SPAWNED, "Ha aparecido un cofre en algún lugar de la isla!");
        Texts.Add(text);

        text = new GameText(TextKeys.SOMETHING_WENT_WRONG, "Algo ha salido mal");
        Texts.Add(text);

        // The two acquisition rows mirror the English pair and each keep a single {0}.
        text = new GameText(TextKeys.ACQUIRED_BLUE_COINS, "Has adquirido {0} Monedas Azules!");
        Texts.Add(text);
        text = new GameText(TextKeys.ACQUIRED_WOOD_STICKS, "Has adquirido {0} Palos de Madera!");
        Texts.Add(text);

        text = new GameText(TextKeys.ACQUIRED_GEMS, "Has adquirido {0} Gemas!");
        Texts.Add(text);

        text = new GameText(TextKeys.OBTAINED_GEMS, "Has obtenido {0} Gemas!");
        Texts.Add(text);

        text = new GameText(TextKeys.GEMS, "Gemas");
        Texts.Add(text);

        text = new GameText(TextKeys.COINS, "Monedas");
        Texts.Add(text);

        text = new GameText(TextKeys.WOOD, "Madera");
        Texts.Add(text);

        text = new GameText(TextKeys.SELL_ITEM, "Quieres vender un/una {0} por {1} monedas ?");
        Texts.Add(text);

        // Like the English row, this keeps all three placeholders {0}, {1} and {2}, in the same
        // order.
        text = new GameText(TextKeys.BUY_ITEM, "Quieres comprar un/una {0} por solo {1} {2} ?");
        Texts.Add(text);

        text = new GameText(TextKeys.CANT_USE_IT, "¡No es momento de usar eso!");
        Texts.Add(text);

        text = new GameText(TextKeys.FISH_CAUGHT, "Has cogido un {0}");
        Texts.Add(text);

        // This row differs from FISH_CAUGHT only in its article, "una" instead of "un". That is
        // why the two keys are kept apart even though their English text is identical.
        text = new GameText(TextKeys.BUTTERFLY_CAUGHT, "Has cogido una {0}");
        Texts.Add(text);

        text = new GameText(TextKeys.ITEM_FOUND, "Has encontrado un/una {0}");
        Texts.Add(text);

        text = new GameText(TextKeys.AVAILABLE, "Disponible");
        Texts.Add(text);

        text = new GameText(TextKeys.MAX_HOUSE_LEVEL, "¡No puedes tener una casa más grande!");
        Texts.Add(text);

        text = new GameText(TextKeys.MAX_ENERGY_CAPACITY, "¡Tienes la capacidad máxima de energía!");
        Texts.Add(text);

        text = new GameText(TextKeys.MAX_INVENTORY_CAPACITY, "¡Tienes la capacidad máxima de inventario!");
        Texts.Add(text);

        // The Spanish list serializes the same way as the English one, in the order the rows were
        // added.
        jsonData = JsonMapper.ToJson(Texts);
        Debug.Log(jsonData);
        // Start calls this method last, so an exception in GenerateOffers or GenerateEnglishTexts
        // stops this file from being rewritten.
        File.WriteAllText(Application.dataPath + "/SpanishTexts.json", jsonData.ToString());
    }
}
