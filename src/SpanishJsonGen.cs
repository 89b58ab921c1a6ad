/*
 * Builds fixed Spanish-language game data tables in memory and writes each one to disk as a JSON
 * array. Each public Generate method fills a fresh list of one record type with hard-coded
 * constructor calls, serialises the list with LitJson, logs the text and overwrites a single file
 * under the SpanishJsons folder of Application.dataPath. The methods share only the
 * jsonDataSpanish field, which is overwritten each time and keeps the most recently generated
 * JSON. No method reads another's output, so they can run in any order and any number of times
 * with the same result. The tables cross-reference each other by number: offers, blueprints and
 * quests point at the item ids listed in GenerateGameItemDataFile.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.IO;

/// <summary>
/// A MonoBehaviour only so it can be attached to a scene object and run its generators; it keeps no
/// game state between calls apart from the last serialised JSON.
/// </summary>
public class SpanishJsonGen : MonoBehaviour
{

    /// <summary>
    /// Overwritten by every Generate method with that method's JSON, so after several calls it
    /// holds only the last file's contents; nothing here reads it back except the log and
    /// file-write lines directly after each assignment.
    /// </summary>
    private JsonData jsonDataSpanish;

    // Use this for initialization
    void Start()
    {
        // Only the general offers file is regenerated when the component starts; the other five
        // generators run only when something calls them explicitly.
        GenerateOffers();
    }

    /// <summary>
    /// Writes the general offers table: four Offer records serialised in the order they are added,
    /// so array index 0 in the JSON is the house entry and index 3 the inventory entry.
    /// </summary>
    public void GenerateOffers()
    {
        // A new list on every call, so repeated runs never append to earlier data; the file always
        // holds exactly these four entries.
        List<Offer> spanishOffers = new List<Offer>();
        // First arguments act as distinct numbers across all three offer tables: 4001 here, 4002
        // to 4005 in the game item offers, and none of the 5000-series numbers used by the
        // resource offers.
        var offer = new Offer(4001, "Ampliación de Casa", "GENERIC_OFFER", "HOUSE_OFFER", 5200, false);
        spanishOffers.Add(offer);
        // The two energy entries share the ENERGY_OFFER category and a true flag; they differ only
        // in first argument, name and the number 20 versus 100.
        offer = new Offer(3005, "Recarga de Energía", "GENERIC_OFFER", "ENERGY_OFFER", 20, true);
        spanishOffers.Add(offer);
        offer = new Offer(3006, "Ampliación de Energía", "GENERIC_OFFER", "ENERGY_OFFER", 100, true);
        spanishOffers.Add(offer);
        // Uses the BOOSTER_OFFER category rather than ENERGY_OFFER, so code that groups offers by
        // that string will list this entry separately from the two before it.
        offer = new Offer(3007, "Ampliación de Inventario", "GENERIC_OFFER", "BOOSTER_OFFER", 100, true);
        spanishOffers.Add(offer);
        // JsonMapper.ToJson returns a string; assigning it to a JsonData field goes through
        // LitJson's implicit string conversion, so the field wraps the JSON text rather than a
        // parsed object tree.
        jsonDataSpanish = JsonMapper.ToJson(spanishOffers);
        // Logs the whole JSON array to the Unity console, which lets the output be checked without
        // opening the written file.
        Debug.Log(jsonDataSpanish);
        // File.WriteAllText replaces any existing file of that name; it throws if the SpanishJsons
        // folder does not already exist, and Application.dataPath points to the project's Assets
        // folder when run in the editor.
        File.WriteAllText(Application.dataPath + "/SpanishJsons" + "/SpanishGeneralOffersData.json", jsonDataSpanish.ToString());
    }

    /// <summary>
    /// Writes the largest table: item offers that link an offer entry to a game item through the
    /// seventh argument, covering furniture and blueprint pairs, luck items, collectables and house
    /// decorations.
    /// </summary>
    public void GenerateGameItemOffers()
    {
        // Filled in a fixed order, so the JSON array order is furniture and blueprint pairs first,
        // then luck offers, then the NO_OFFER entries, then the HOUSE_OFFER entries.
        List<GameItemOffer> spanishGameItemOffers = new List<GameItemOffer>();
        // Each furniture entry uses the same number as first and seventh argument, and 1000
        // matches the Cama Doble Verde id in GenerateGameItemDataFile; the fifth argument is three
        // times the eighth, here 540 = 3 × 180.
        var gameItemOffer = new GameItemOffer(1000, "Cama Doble Verde", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1000, 180);
        spanishGameItemOffers.Add(gameItemOffer);
        // The blueprint entry follows its furniture entry with the id plus 1000, here 2000, again
        // as both first and seventh argument, matching the first BlueprintItem; its fifth argument
        // is 270 = 3 × 90.
        gameItemOffer = new GameItemOffer(2000, "Plano de Cama Doble Verde", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2000, 90);
        spanishGameItemOffers.Add(gameItemOffer);
        // The furniture fifth and eighth arguments rotate through three pairs, 540/180, 720/240
        // and 600/200, repeating every three items from 1000 up to 1026.
        gameItemOffer = new GameItemOffer(1001, "Estantería de Madera Oscura", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1001, 240);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2001, "Plano de Estantería de Madera Oscura", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2001, 120);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1002, "Chimenea Grande", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1002, 200);
        spanishGameItemOffers.Add(gameItemOffer);
        // In the third pair of each rotation the blueprint numbers are 288 and 96 rather than half
        // of the furniture's 600 and 200; 288 is still 3 × 96, so the three-to-one relation holds
        // for every DAILY_OFFER entry.
        gameItemOffer = new GameItemOffer(2002, "Plano de Chimenea Grande", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2002, 96);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1003, "Cama Doble Roja", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1003, 180);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2003, "Plane de Cama Doble Roja", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2003, 90);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1004, "Cama Verde", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1004, 240);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2004, "Plano de Cama Verde", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2004, 120);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1005, "Cama Roja", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1005, 200);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2005, "Plano de Cama Roja", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2005, 96);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1006, "Estantería de Madera", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1006, 180);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2006, "Plano de Estantería de Madera", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2006, 90);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1007, "Librería del Conocimiento", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1007, 240);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2007, "Plano de Librería del Conocimiento", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2007, 120);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1008, "Armario no Sospechoso", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1008, 200);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2008, "Plano de Armario no Sospechoso", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2008, 96);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1009, "Mesilla de Noche", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1009, 180);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2009, "Plano de Mesilla de Noche", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2009, 90);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1010, "Escritorio Grande", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1010, 240);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2010, "Plano de Escritorio Grande", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2010, 120);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1011, "Mesa con Flores de Plástico", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1011, 200);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2011, "Plano de Mesa con Flores de Plástico", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2011, 96);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1012, "Reloj Grande", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1012, 180);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2012, "Plano de Reloj Grande", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2012, 90);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1013, "Chimenea con Clase", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1013, 240);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2013, "Plano de Chimenea con Clase", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2013, 120);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1014, "Mueble de Cocina", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1014, 200);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2014, "Plano de Mueble de Cocina", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2014, 96);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1015, "Armario de Cocina", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1015, 180);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2015, "Plano de Armario de Cocina", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2015, 90);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1016, "Silla Roja", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1016, 240);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2016, "Plano de Silla Roja", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2016, 120);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1017, "Mueble de Cocina Verde", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1017, 200);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2017, "Plano de Mueble de Cocina Verde", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2017, 96);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1018, "Mesa Roja", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1018, 180);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2018, "Plano de Mesa Roja", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2018, 90);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1019, "Cocina Azul", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1019, 240);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2019, "Plano de Cocina Azul", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2019, 120);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1020, "Lámpara de Pie", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1020, 200);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2020, "Plano de Lámpara de Pie", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2020, 96);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1021, "Sofá Rústico", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1021, 180);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2021, "Plano de Sofá Rústico", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2021, 90);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1022, "Sillón Rústico", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1022, 240);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2022, "Plano de Sillón Rústico", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2022, 120);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1023, "Sofá Rojo", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1023, 200);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2023, "Plano de Sofá Rojo", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2023, 96);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1024, "Sillón Rojo", "GAME_ITEM_OFFER", "DAILY_OFFER", 540, false, 1024, 180);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2024, "Plano de Sillón Rojo", "GAME_ITEM_OFFER", "DAILY_OFFER", 270, false, 2024, 90);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1025, "Mesa Pequeña", "GAME_ITEM_OFFER", "DAILY_OFFER", 720, false, 1025, 240);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2025, "Plano de Mesa Pequeña", "GAME_ITEM_OFFER", "DAILY_OFFER", 360, false, 2025, 120);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(1026, "Mesa de Cocina", "GAME_ITEM_OFFER", "DAILY_OFFER", 600, false, 1026, 200);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(2026, "Plano de Mesa de Cocina", "GAME_ITEM_OFFER", "DAILY_OFFER", 288, false, 2026, 96);
        spanishGameItemOffers.Add(gameItemOffer);
        // The two LUCK_OFFER entries point at game items 5005 and 5002, the premium chest and the
        // luck key, and carry a true flag like the energy offers in GenerateOffers.
        gameItemOffer = new GameItemOffer(3002, "Cofre Mágico de la Suerte", "GAME_ITEM_OFFER", "LUCK_OFFER", 40, true, 5005, 25);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(3001, "Llave de la Suerte", "GAME_ITEM_OFFER", "LUCK_OFFER", 12, true, 5002, 6);
        spanishGameItemOffers.Add(gameItemOffer);
        // From here the NO_OFFER entries all have a fifth argument of 0, while the eighth argument
        // still varies per item; the seventh argument again matches an id from the game item
        // table, here 3000 for Pez Volcano.
        gameItemOffer = new GameItemOffer(6007, "Pez Volcano", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3000, 8);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6009, "Pez Cosmos", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3001, 12);
        spanishGameItemOffers.Add(gameItemOffer);
        // First arguments in this block are not consecutive, so code looking up these entries must
        // use the numbers exactly as written, 60011 here, rather than counting from 6000.
        gameItemOffer = new GameItemOffer(60011, "Pez Cebra", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3002, 16);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(60013, "pez Aburrido", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3003, 12);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6015, "Pez Bromista", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 3004, 20);
        spanishGameItemOffers.Add(gameItemOffer);
        // The butterflies reference game item ids 4000 to 4004, the same ids the CATCH_INSECT
        // quests use as their fourth argument.
        gameItemOffer = new GameItemOffer(6008, "Mariposa Magma", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4000, 4);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(60010, "Mariposa Tigre", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4001, 8);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(60012, "Mariposa Azul", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4002, 12);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6014, "Mariposa Etereum", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4003, 8);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6016, "Mariposa Cobre", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 4004, 16);
        spanishGameItemOffers.Add(gameItemOffer);
        // From here the seventh arguments move into the 5000 range, matching the chest, map, bait
        // and conversion items listed near the end of GenerateGameItemDataFile.
        gameItemOffer = new GameItemOffer(6000, "Banana", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5003, 5);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6001, "Coco", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5004, 4);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6017, "Alma de Pirata", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5014, 35);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6002, "Calavera Rara", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5008, 4);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6003, "Roca Azul", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5010, 78);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6004, "Haz de Leña", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5011, 35);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6005, "Concha", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5012, 10);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6006, "Rubí sin Pulir", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5013, 15);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(6018, "Concha Dorada", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5015, 60);
        spanishGameItemOffers.Add(gameItemOffer);
        // Only two NO_OFFER entries have a true flag, this one and the treasure map after it,
        // pointing at game items 5000 and 5001.
        gameItemOffer = new GameItemOffer(6019, "Cofre de la Suerte", "GAME_ITEM_OFFER", "NO_OFFER", 0, true, 5000, 25);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(3000, "Mapa del Tesoro", "GAME_ITEM_OFFER", "NO_OFFER", 0, true, 5001, 15);
        spanishGameItemOffers.Add(gameItemOffer);
        // The two bait entries reference 5006 and 5007, whose game item types are INSECT_BAIT_ITEM
        // and FISH_BAIT_ITEM rather than STANDARD_ITEM.
        gameItemOffer = new GameItemOffer(3003, "Cebo de Insectos", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5006, 5);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(3004, "Cebo de Peces", "GAME_ITEM_OFFER", "NO_OFFER", 0, false, 5007, 5);
        spanishGameItemOffers.Add(gameItemOffer);
        // The HOUSE_OFFER entries point at the floor items 6000 and 6001 and the wallpaper items
        // 7000 and 7001; as with the daily offers, the fifth argument is a little over three times
        // the eighth, 250 against 80.
        gameItemOffer = new GameItemOffer(4002, "Suelo de Madera", "GAME_ITEM_OFFER", "HOUSE_OFFER", 250, false, 6000, 80);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(4003, "Papel Pintado Liso", "GAME_ITEM_OFFER", "HOUSE_OFFER", 250, false, 7000, 80);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(4004, "Suelo de Piedra", "GAME_ITEM_OFFER", "HOUSE_OFFER", 400, false, 6001, 130);
        spanishGameItemOffers.Add(gameItemOffer);
        gameItemOffer = new GameItemOffer(4005, "Papel Pintado de Rayas", "GAME_ITEM_OFFER", "HOUSE_OFFER", 400, false, 7001, 130);
        spanishGameItemOffers.Add(gameItemOffer);
        // Same LitJson conversion as the other generators: the list is turned into a JSON array
        // string and stored through the implicit conversion into the shared field.
        jsonDataSpanish = JsonMapper.ToJson(spanishGameItemOffers);
        Debug.Log(jsonDataSpanish);
        // Overwrites SpanishGameItemOfferData.json under the same folder used by the other
        // generators, so that folder must exist before any of them is called.
        File.WriteAllText(Application.dataPath + "/SpanishJsons" + "/SpanishGameItemOfferData.json", jsonDataSpanish.ToString());
    }

    /// <summary>
    /// Writes the resource pack table: six ResourceOffer records, two for each of three resource
    /// kinds named by the seventh string argument.
    /// </summary>
    public void GenerateResourceOffers()
    {
        // A new list per call, so the output always has exactly the six entries below, in the
        // order added.
        List<ResourceOffer> spanishResourceOffers = new List<ResourceOffer>();
        // Both category strings are RESOURCE_OFFER for every entry, all flags after the fifth
        // number are true and the last is false; the eighth number is the one that changes most
        // between packs.
        var resourceOffer = new ResourceOffer(5002, "Saco de Monedas", "RESOURCE_OFFER", "RESOURCE_OFFER", 20, true, "COIN_RESOURCE", 260, false);
        spanishResourceOffers.Add(resourceOffer);
        // Within each resource kind the second pack doubles the fifth argument, 20 to 40, and
        // raises the eighth by more than double, 260 to 624.
        resourceOffer = new ResourceOffer(5004, "Cofre de Monedas", "RESOURCE_OFFER", "RESOURCE_OFFER", 40, true, "COIN_RESOURCE", 624, false);
        spanishResourceOffers.Add(resourceOffer);
        resourceOffer = new ResourceOffer(5008, "Cofre de Madera", "RESOURCE_OFFER", "RESOURCE_OFFER", 20, true, "WOOD_RESOURCE", 180, false);
        spanishResourceOffers.Add(resourceOffer);
        resourceOffer = new ResourceOffer(5009, "Montaña de Madera", "RESOURCE_OFFER", "RESOURCE_OFFER", 40, true, "WOOD_RESOURCE", 432, false);
        spanishResourceOffers.Add(resourceOffer);
        // The blue coin packs use much smaller eighth arguments, 5 and 12, for fifth arguments of
        // 12 and 24.
        resourceOffer = new ResourceOffer(5011, "Bolsa de Monedas Azules", "RESOURCE_OFFER", "RESOURCE_OFFER", 12, true, "BLUE_COIN_RESOURCE", 5, false);
        spanishResourceOffers.Add(resourceOffer);
        resourceOffer = new ResourceOffer(5012, "Saco de Monedas Azules", "RESOURCE_OFFER", "RESOURCE_OFFER", 24, true, "BLUE_COIN_RESOURCE", 12, false);
        spanishResourceOffers.Add(resourceOffer);
        // Serialised in the same way as the other tables and stored in the shared field, replacing
        // whatever the previous call left there.
        jsonDataSpanish = JsonMapper.ToJson(spanishResourceOffers);
        Debug.Log(jsonDataSpanish);
        // Overwrites SpanishResourcesOfferData.json with the six resource entries.
        File.WriteAllText(Application.dataPath + "/SpanishJsons" + "/SpanishResourcesOfferData.json", jsonDataSpanish.ToString());
    }

    /// <summary>
    /// Writes the blueprint item table, one BlueprintItem for each furniture piece, numbered 2000
    /// to 2026 to line up with the blueprint entries in GenerateGameItemOffers.
    /// </summary>
    public void GenerateBlueprintItemDataFile()
    {
        // Entries are added in id order, so the JSON array index equals the id minus 2000 for
        // these 27 items.
        List<BlueprintItem> spanishBluePrintItems = new List<BlueprintItem>();
        // All entries share BLUEPRINT_ITEM and BASIC_RARITY; the last number cycles 145, 160, 180
        // across consecutive ids, the same three-step rotation as the furniture offers.
        BlueprintItem bluePrintItem = new BlueprintItem(2000, "Plano de Cama Doble Verde", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2001, "Plano de Estantería de Madera Oscura", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2002, "Plano de Chimenea Grande", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2003, "Plano de Cama Doble Roja", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2004, "Plano de Cama Verde", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2005, "Plano de Cama Roja", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2006, "Plano de Estantería de Madera", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2007, "Plano de Librería del Conocimiento", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2008, "Plano de Armario no Sospechoso", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2009, "Plano de Mesilla de Noche", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2010, "Plano de Escritorio Grande", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2011, "Plano de Mesa con Flores de Plástico", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2012, "Plano de Reloj Grande", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2013, "Plano de Chimenea con Clase", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2014, "Plano de Mueble de Cocina", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2015, "Plano de Armario de Cocina", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2016, "Plano de Silla Roja", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2017, "Plano de Mueble de Cocina Verde", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2018, "Plano de Mesa Roja", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2019, "Plano de Cocina Azul", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2020, "Plano de Lámpara de Pie", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2021, "Plano de Sofá Rústico", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2022, "Plano de Sillón Rústico", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2023, "Plano de Sofá Rojo", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        spanishBluePrintItems.Add(bluePrintItem);
        // The name string is stored exactly as written; names in this table are separate from the
        // names in GenerateGameItemOffers, so a name edit must be made in both places to keep them
        // the same.
        bluePrintItem = new BlueprintItem(2024, "RPlano de Sillón Rojo", "BLUEPRINT_ITEM", "BASIC_RARITY", 145);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2025, "Plano de Mesa Pequeña", "BLUEPRINT_ITEM", "BASIC_RARITY", 160);
        spanishBluePrintItems.Add(bluePrintItem);
        bluePrintItem = new BlueprintItem(2026, "Plano de Mesa de Cocina", "BLUEPRINT_ITEM", "BASIC_RARITY", 180);
        spanishBluePrintItems.Add(bluePrintItem);
        // Converts the 27 blueprint entries to a JSON array and keeps it in the shared field.
        jsonDataSpanish = JsonMapper.ToJson(spanishBluePrintItems);
        Debug.Log(jsonDataSpanish);
        // The file name here is written exactly as shown, and any code that loads this table must
        // use the same spelling.
        File.WriteAllText(Application.dataPath + "/SpanishJsons" + "/SpanishBluepirntItemData.json", jsonDataSpanish.ToString());
    }

    /// <summary>
    /// Writes the base item table that the offer, blueprint and quest tables refer to by id; every
    /// seventh argument in GenerateGameItemOffers and every fourth argument in GenerateQuests is an
    /// id from this list.
    /// </summary>
    public void GenerateGameItemDataFile()
    {
        // Added in ascending id order, though the ids have gaps: 5009 is not used and the ranges
        // jump from 1026 to 3000 and from 6001 to 7000.
        List<GameItem> spanishGameItems = new List<GameItem>();
        // Furniture ids 1000 to 1026 all use FURNITURE_ITEM and BASIC_RARITY; their blueprints
        // live in the separate BlueprintItem table rather than here.
        var gameItem = new GameItem(1000, "Cama Doble Verde", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1001, "Estantería de Madera Oscura", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1002, "Chimenea Grande", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1003, "Cama Doble Roja", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1004, "Cama Verde", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1005, "Cama Roja", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1006, "Estantería de Madera", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1007, "Librería del Conocimiento", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1008, "Armario no Sospechoso", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1009, "Mesilla de Noche", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1010, "Escritorio Grande", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1011, "Mesa con Flores de Plástico", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1012, "Reloj Grande", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1013, "Chimenea con Clase", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1014, "Mueble de Cocina", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1015, "Armario de Cocina", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1016, "Silla Roja", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1017, "Mueble de Cocina Verde", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1018, "Mesa Roja", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1019, "Cocina Azul", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1020, "Lámpara de Pie", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1021, "Sofá Rústico", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1022, "Sillón Rústico", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1023, "Sofá Rojo", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1024, "Sillón Rojo", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1025, "Mesa Pequeña", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(1026, "Mesa de Cocina", "FURNITURE_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        // Fish use ids 3000 to 3004 and butterflies 4000 to 4004, all typed STANDARD_ITEM; these
        // are the ids the CATCH_FISH and CATCH_INSECT quests target.
        gameItem = new GameItem(3000, "Pez Volcano", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(3001, "Pez Cosmos", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(3002, "Pez Cebra", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(3003, "Pez Aburrido", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(3004, "Pez Bromista", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(4000, "Mariposa Magma", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(4001, "Mariposa Tigre", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(4002, "Mariposa Azul", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(4003, "Mariposa Etereum", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(4004, "Mariposa Cobre", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        // The 5000 range mixes types: 5000 is CHEST_ITEM, 5001 MAP_ITEM and 5005
        // PREMIUM_CHEST_ITEM, while 5002, 5003 and 5004 are STANDARD_ITEM, so the type string and
        // not the id range tells these items apart.
        gameItem = new GameItem(5000, "Cofre de la Suerte", "CHEST_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5001, "Mapa del Tesoro", "MAP_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5002, "Llave de la Suerte", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5003, "Banana", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5004, "Coco", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5005, "Cofre Mágico de la Suerte", "PREMIUM_CHEST_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5006, "Cebo de Insectos", "INSECT_BAIT_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5007, "Cebo de Peces", "FISH_BAIT_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5008, "Calavera Rara", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        // Three items, 5010, 5011 and 5013, are typed CONVERSION_ITEM; the neighbouring 5012 shell
        // is STANDARD_ITEM.
        gameItem = new GameItem(5010, "Roca Azul", "CONVERSION_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5011, "Haz de Leña", "CONVERSION_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5012, "Concha", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5013, "Rubí sin Pulir", "CONVERSION_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5014, "Alma de Pirata", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(5015, "Concha Dorada", "STANDARD_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        // The floor ids 6000 and 6001 and wallpaper ids 7000 and 7001 are the targets of the
        // HOUSE_OFFER entries in GenerateGameItemOffers, which reuse the same Spanish names.
        gameItem = new GameItem(6000, "Suelo de Madera", "FLOOR_CARPET_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(6001, "Suelo de Piedra", "FLOOR_CARPET_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(7000, "Papel Pintado Liso", "WALLPAPER_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        gameItem = new GameItem(7001, "Papel Pintado de Rayas", "WALLPAPER_ITEM", "BASIC_RARITY");
        spanishGameItems.Add(gameItem);
        // Serialises the item list and stores it in the shared field, replacing the previous
        // generator's JSON.
        jsonDataSpanish = JsonMapper.ToJson(spanishGameItems);
        Debug.Log(jsonDataSpanish);
        // Overwrites SpanishGameItemData.json; the other tables only hold ids, so the names a
        // player sees for these items are taken from this list.
        File.WriteAllText(Application.dataPath + "/SpanishJsons" + "/SpanishGameItemData.json", jsonDataSpanish.ToString());
    }

    /// <summary>
    /// Writes the quest table: eleven Quest records grouped by type, with ids starting at 100 for
    /// fishing, 200 for insects and 300 for digging.
    /// </summary>
    public void GenerateQuests()
    {
        // Added in id order within each group, so the JSON array lists the five fishing quests,
        // then the five insect quests, then the single dig quest.
        List<Quest> spanishQuests = new List<Quest>();
        // The fourth argument is a game item id, 3000 for Pez Volcano, and the fifth is the count
        // that also appears as the number in the quest text.
        var spanishQuest = new Quest(100, "Pesca 1 Pez Volcano", "CATCH_FISH", 3000, 1);
        spanishQuests.Add(spanishQuest);
        spanishQuest = new Quest(101, "Pesca 1 Pez Cosmos", "CATCH_FISH", 3001, 1);
        spanishQuests.Add(spanishQuest);
        spanishQuest = new Quest(102, "Pesca 1 Pez Cebra", "CATCH_FISH", 3002, 1);
        spanishQuests.Add(spanishQuest);
        // The count and the text must be changed together: here both say 2, while the type string
        // CATCH_FISH and target 3003 stay the same as a count of 1 would use.
        spanishQuest = new Quest(103, "Pesca 2 Peces Aburridos", "CATCH_FISH", 3003, 2);
        spanishQuests.Add(spanishQuest);
        spanishQuest = new Quest(104, "Pesca 1 Pez Bromista", "CATCH_FISH", 3004, 1);
        spanishQuests.Add(spanishQuest);
        // Insect quests use the CATCH_INSECT type and target butterfly ids 4000 to 4004, with
        // counts of 2 or 3 matching the number written in each text.
        spanishQuest = new Quest(200, "Caza 2 Mariposas Magma", "CATCH_INSECT", 4000, 2);
        spanishQuests.Add(spanishQuest);
        spanishQuest = new Quest(201, "Caza 3 Mariposas Tigre", "CATCH_INSECT", 4001, 3);
        spanishQuests.Add(spanishQuest);
        spanishQuest = new Quest(202, "Caza 2 Mariposas Azules", "CATCH_INSECT", 4002, 2);
        spanishQuests.Add(spanishQuest);
        spanishQuest = new Quest(203, "Caza 3 Mariposas Etereum", "CATCH_INSECT", 4003, 3);
        spanishQuests.Add(spanishQuest);
        spanishQuest = new Quest(204, "Caza 2 Mariposas Cobre", "CATCH_INSECT", 4004, 2);
        spanishQuests.Add(spanishQuest);
        // The only DIG_ITEM quest targets item 5008, the Calavera Rara, with a count of 3 matching
        // its text.
        spanishQuest = new Quest(300, "Excava 3 Calaveras Raras", "DIG_ITEM", 5008, 3);
        spanishQuests.Add(spanishQuest);
        // Converts the eleven quests to a JSON array and keeps it in the shared field like the
        // other generators.
        jsonDataSpanish = JsonMapper.ToJson(spanishQuests);
        Debug.Log(jsonDataSpanish);
        // Overwrites SpanishQuestData.json in the same SpanishJsons folder as the other five
        // tables.
        File.WriteAllText(Application.dataPath + "/SpanishJsons" + "/SpanishQuestData.json", jsonDataSpanish.ToString());
    }
}
