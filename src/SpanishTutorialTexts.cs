/// <summary>
/// Spanish tutorial strings: a body text and a title for each tutorial page. Texts and Activities
/// each hold nine entries in the same page order as TutorialTexts. TutorialLayoutMediator picks one
/// class or the other by language and indexes both arrays, and its sprite array, with one shared
/// position, so the count and order here must match the images. Static initializers run in textual
/// order, so each array picks up the strings already assigned above it. Reassigning a field later
/// does not change the array entry, since the array keeps the string reference it got at
/// initialization.
/// </summary>
public class SpanishTutorialTexts
{
    public static string INTRO_TEXT = "¡Bienvenido a Castaway Home! ¡Aqui verás como jugar!";
    public static string QUESTS_TEXT = "¡Puedes encontrar tus objetivos diarios en la parte izquierda superior de la pantalla!";
    public static string INVENTORY_TEXT = "¡Pulsa el botón de abajo a la izquiera para abrir tu inventario, y seleccionar una herramienta o un item!";
    public static string SHOP_TEXT = "¡Abre la tienda con el botón de abajo a la derecha para comprar o vender cualquier cosa!";
    public static string DIG_TEXT = "¡Usa tu pala para cavar esos misteriosos brillos en la isla!";
    public static string HUNT_TEXT = "¡Utiliza tu red para cazar mariposas!";
    public static string TREEES_TEXT = "¡Toca los arboles para conseguir un botín, y cortalos con el hacha para conseguir madera!";
    public static string FISH_TEXT = "Usa la caña para pescar peces en la orilla ¡Se paciente!";
    public static string DECORATION_TEXT = "¡Entra en tu casa para cambiar la decoración, o añade un nuevo mueble desde el inventario!";

    public static readonly string[] Texts =
    {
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

    public static string INTRO_ACTIVITY = "¡Bienvenido!";
    public static string QUESTS_ACTIVITY = "¡Objetivos!";
    public static string INVENTORY_ACTIVITY = "¡Inventario!";
    public static string SHOP_ACTIVITY = "¡Tienda!";
    public static string DIG_ACTIVITY = "¡Cavar!";
    public static string HUNT_ACTIVITY = "¡Cazar!";
    public static string TREEES_ACTIVITY = "¡Arboles!";
    public static string FISH_ACTIVITY = "¡Pescar!";
    public static string DECORATION_ACTIVITY = "¡Decoración!";

    public static readonly string[] Activities =
    {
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
