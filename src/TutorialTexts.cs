/// <summary>
/// English tutorial strings: a body text and a short title for each tutorial page. Texts and
/// Activities each list nine entries in page order, matching SpanishTutorialTexts one for one.
/// TutorialLayoutMediator reads whichever class the language flag selects at one shared position,
/// together with its sprite array, so adding, removing or reordering a page here must be mirrored
/// there and in the images. The arrays are readonly references, but their elements can still be
/// overwritten. The strings are static fields rather than const, and the arrays copy their values
/// once, when the type is initialized.
/// </summary>
public static class TutorialTexts
{
    public static string INTRO_TEXT = "Welcome to Castaway Home! Here's how to play!";
    public static string QUESTS_TEXT = "You can find your daily objectives at the top left of the screen!";
    public static string INVENTORY_TEXT = "Click the bottom left button to open your inventory to select a tool or an item!";
    public static string SHOP_TEXT = "Open the shop with the button at the bottom right to buy or sell anything!";
    public static string DIG_TEXT = "Use your shovel to dig those mysterious sheens on the island!";
    public static string HUNT_TEXT = "Hunt some butterflies with your hunting net!";
    public static string TREEES_TEXT = "Tap on trees to get a random drop, and chop them with your axe to get wood!";
    public static string FISH_TEXT = "Use your fishing rod to catch some fishes on the shore. Be patient!";
    public static string DECORATION_TEXT = "Enter your house to edit your decoration, or to place a new furniture from your inventory!";

    
    public static readonly string[] Texts = {
        INTRO_TEXT,
        QUESTS_TEXT,
        INVENTORY_TEXT,
        SHOP_TEXT,
        DIG_TEXT,
        HUNT_TEXT,
        TREEES_TEXT,
        FISH_TEXT,
        DECORATION_TEXT
    };
    
    
    public static string INTRO_ACTIVITY = "Welcome!";
    public static string QUESTS_ACTIVITY = "Daily Quests!";
    public static string INVENTORY_ACTIVITY = "Inventory!";
    public static string SHOP_ACTIVITY = "Shop!";
    public static string DIG_ACTIVITY = "Digging!";
    public static string HUNT_ACTIVITY = "Hunting!";
    public static string TREEES_ACTIVITY = "Trees!";
    public static string FISH_ACTIVITY = "Fishing!";
    public static string DECORATION_ACTIVITY = "Decoration!";
    
    public static readonly string[] Activities = {
        INTRO_ACTIVITY,
        QUESTS_ACTIVITY,
        INVENTORY_ACTIVITY,
        SHOP_ACTIVITY,
        DIG_ACTIVITY,
        HUNT_ACTIVITY,
        TREEES_ACTIVITY,
        FISH_ACTIVITY,
        DECORATION_ACTIVITY
    };

}
