/*
 * Drives the running game through scripted touches, clicks and waits to check entering and leaving
 * the house, placing, moving, rotating, storing and saving furniture, wall and floor coverings,
 * the decoration camera and the house size read from a save. Each test starts with Game.Launch,
 * which returns a save folder that a later Launch(save) reopens so persisted state can be checked.
 * The helpers work through the shared static Managers and UI lookups. Place only puts a piece down
 * when EnterHouse ran first; outside the house it is refused.
 */
using System.IO;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

public class HouseTests
{
	/// <summary>
	/// Inventory ids in slot order, so tests can compare whole inventories with array equality.
	/// </summary>
	static int[] Items() { return Managers.Inventory.GetAllItems().Select(i => i.Id).ToArray(); }

	/// <summary>Walks in through the house door and waits for the fades.</summary>
	static void EnterHouse()
	{
		Game.Do("hold 640 700 2.7");
		Game.Do("wait 4");
	}

	static void Place(int id)
	{
		Managers.Inventory.AddItem(id);
		Game.Do("click MenuButton");
		Game.Do("click MenuInventoryTab");
		// Count - 1 selects the slot of the item just added, which relies on AddItem putting new
		// items last, as the GetLastItem check in InventoryTests also expects.
		Game.Do("click InventorySlot" + (Managers.Inventory.GetAllItems().Count - 1));
		Game.Do("click FurniturePlaceButton");
	}

	/// <summary>
	/// Reads the tint of the placement shadow, which the tests expect green for a free spot and red
	/// for a blocked one.
	/// </summary>
	static Color ShadowColor() { return Game.Find("FurnitureShadow").GetComponent<Renderer>().material.color; }

	[Fact]
	public void TheDoorsTakeTheCharacterInAndOutWithTheirInterfaceStates()
	{
		Game.Launch();
		// With an interstitial marked as loaded, Assert.Single below can check that entering the
		// house shows exactly one ad.
		Appodeal.SetLoaded(Appodeal.INTERSTITIAL, true);
		Game.Do("wait 240");
		EnterHouse();

		Assert.Equal(new Vector3(100, 0, -1.5f), Game.Character.position);
		Assert.True(UIManagers.State.IsInterior());
		Assert.All(new[] { "DecorationModeButton", "MenuButton", "ShopButton", "QuestsButton", "EnergyButton" }, b => Assert.True(Game.Shown(b)));
		Assert.False(Game.Shown("DailyChestSlider"));
		// Inside, the camera sits 4.5 above and 4 behind the character; the camera button test
		// expects the same offset after leaving the top view.
		Assert.Equal(Game.Character.position + new Vector3(0, 4.5f, -4), Camera.main.transform.position);
		Assert.Contains(Analytics.events, e => e.Key == "ENTERED_HOUSE");
		Assert.Single(Appodeal.shown);
		Assert.False(Managers.Character.IsDoingAction());

		// Holding near the top of the screen walks back out; outside the character stands at (20,
		// 0, 24) and the chest slider returns.
		Game.Do("hold 640 20 0.8");
		Game.Do("wait 4");
		Assert.Equal(new Vector3(20, 0, 24), Game.Character.position);
		Assert.False(UIManagers.State.IsInterior());
		Assert.False(Game.Shown("DecorationModeButton"));
		Assert.True(Game.Shown("DailyChestSlider"));
		Assert.False(Managers.Character.IsDoingAction());
		Game.Do("hold 640 560 1");
		// Only the z change is checked, so the test does not depend on the exact walking speed.
		Assert.True(Game.Character.position.z > 25);
	}

	[Fact]
	public void APlacedPieceIsSelectedMovedRotatedAndConfirmedOrCancelled()
	{
		string save = Game.Launch();
		EnterHouse();
		Place(1001);
		Game.Do("click ConfirmButton");
		// Single fails unless the confirm produced exactly one furniture object.
		GameObject piece = Game.All<Furniture>().Single().gameObject;
		Vector3 placed = piece.transform.position;
		Assert.Equal(0f, placed.y);

		Game.Do("click DecorationModeButton");
		Assert.True(Game.Shown("DecorationGridPlane"));
		Assert.True(Game.Shown("BackButton"));
		// Touching just above the piece selects it, and selection lifts it by 2 on y, which the
		// next asserts check.
		Game.Touch(piece.transform.position + Vector3.up * 0.5f);
		Assert.All(new[] { "RotateButton", "CameraButton", "ConfirmButton", "StoreButton", "CancelButton" }, b => Assert.True(Game.Shown(b)));
		Assert.Equal(placed + Vector3.up * 2, piece.transform.position);
		Assert.True(Game.Shown("FurnitureShadow"));
		Assert.Equal(Color.green, ShadowColor());

		// The touch at x 101.5, z 1.5 puts this piece at x 102 with z unchanged and keeps the
		// lifted y of 2; piece 1002 in the next test stays on 101.5 for the same touch.
		Game.Touch(new Vector3(101.5f, 0, 1.5f));
		Assert.Equal(new Vector3(102, 2, 1.5f), piece.transform.position);
		Game.Do("click RotateButton");
		Assert.Equal(90f, piece.transform.eulerAngles.y, 3);
		// Cancel undoes both the move and the rotation, restoring the confirmed position and a y
		// angle of 0.
		Game.Do("click CancelButton");
		Assert.Equal(placed, piece.transform.position);
		Assert.Equal(0f, piece.transform.eulerAngles.y, 3);

		Game.Touch(piece.transform.position + Vector3.up * 0.5f);
		Game.Touch(new Vector3(100.5f, 0, 0.5f));
		Game.Do("click RotateButton");
		Game.Do("click ConfirmButton");
		Assert.Equal(0f, piece.transform.position.y, 3);
		Assert.True(Game.Shown("BackButton"));
		// Confirming writes DecorationData.json in the save folder; Single requires that it holds
		// one entry, matching the one placed piece.
		FurnitureData saved = JsonHelper.FromJsonList<FurnitureData>(File.ReadAllText(save + "/DecorationData.json")).Single();
		Assert.Equal(piece.transform.position, saved.Position);
		Assert.Equal(90, saved.YRotation);

		Game.Do("click BackButton");
		Assert.True(Game.Shown("DecorationModeButton"));
		Assert.False(Game.Shown("DecorationGridPlane"));
	}

	[Fact]
	public void ABlockedSpotShowsRedAndAStoredPieceGoesBackToTheInventory()
	{
		Game.Launch();
		EnterHouse();
		Place(1001);
		Game.Do("click ConfirmButton");
		// The second piece starts where it overlaps the first, so its shadow is red and the
		// confirm is refused, leaving ConfirmButton on screen.
		Place(1000);
		Assert.Equal(Color.red, ShadowColor());
		Game.Do("click ConfirmButton");
		Assert.True(Game.Shown("ConfirmButton"));
		// Cancelling an unplaced piece returns its item, here 1000, to the inventory.
		Game.Do("click CancelButton");
		Assert.Contains(1000, Items());
		Assert.Single(Game.All<Furniture>());

		Game.Do("click DecorationModeButton");
		Game.Touch(Game.All<Furniture>().Single().transform.position + Vector3.up * 0.5f);
		Game.Do("click StoreButton");
		// The short wait lets the stored piece be removed before the furniture count is checked.
		Game.Do("wait 0.1");
		Assert.Empty(Game.All<Furniture>());
		Assert.Contains(1001, Items());
		Assert.True(Game.Shown("BackButton"));

		// A square piece stands at a cell centre.
		Game.Do("click BackButton");
		Place(1002);
		Game.Touch(new Vector3(101.5f, 0, 1.5f));
		Game.Do("click ConfirmButton");
		Assert.Equal(new Vector3(101.5f, 0, 1.5f), Game.All<Furniture>().Single().transform.position);

		// A piece half in the right wall is refused, and a new piece stored is not added twice.
		Place(1001);
		Game.Touch(new Vector3(101.5f, 0, -0.5f));
		Assert.Equal(Color.red, ShadowColor());
		Game.Do("click StoreButton");
		Game.Do("wait 0.1");
		// Two copies of 1001: the one stored earlier and this one, returned once.
		Assert.Equal(2, Items().Count(id => id == 1001));
		Assert.Single(Game.All<Furniture>());
	}

	[Fact]
	public void PlacingIsRefusedOutsideTheHouse()
	{
		Game.Launch();
		Place(1001);
		// Outside the house placement is refused with the CANT_USE_IT alert and the item stays in
		// the inventory.
		Assert.Equal(Game.Texts(TextKeys.CANT_USE_IT), Game.Text("InventoryAlertText"));
		Assert.Empty(Game.All<Furniture>());
		Assert.Contains(1001, Items());
	}

	[Fact]
	public void WallpaperAndCarpetSwapTheHouseTexturesAndComeBackAfterARelaunch()
	{
		string save = Game.Launch();
		EnterHouse();
		Game.Do("click ShopButton");
		Game.Do("click HouseOffersButton");
		// Offer 4 costs 400 coins, taking the starting 624 down to 224 as asserted below; the
		// bought item lands in slot 2.
		Game.Do("click HouseOfferBuyButton 4");
		Game.Do("click ConfirmBuyButton");
		Game.Do("click ShopCloseButton");
		Assert.Equal(624 - 400, Managers.Resources.GetResource("COIN_RESOURCE"));
		Game.Do("click MenuButton");
		Game.Do("click MenuInventoryTab");
		Game.Do("click InventorySlot2");
		Game.Do("click FurniturePlaceButton");
		Assert.Equal("Wall01", Game.Find("WallRight").GetComponent<Renderer>().material.mainTexture.name);
		// Putting the bought wallpaper on consumes it and leaves 7000 in its slot.
		Assert.Equal(new[] { 5005, 5005, 7000 }, Items());
		Game.Do("click MenuButton");
		Place(6001);
		Assert.Equal("Floor01", Game.Find("Floor").GetComponent<Renderer>().material.mainTexture.name);
		// The carpet works the same way: 6001 is used and 6000 is appended.
		Assert.Equal(new[] { 5005, 5005, 7000, 6000 }, Items());
		Game.Do("click MenuButton");
		Game.Do("click MenuInventoryTab");
		Game.Do("click InventorySlot2");
		Game.Do("click FurniturePlaceButton");
		// Putting 7000 back on removes it and appends 7001, and after the relaunch the front wall
		// shows Wall00 while the floor keeps Floor01.
		Assert.Equal(new[] { 5005, 5005, 6000, 7001 }, Items());

		Game.Launch(save);
		Assert.Equal("Wall00", Game.Find("WallFront").GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal("Floor01", Game.Find("Floor").GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void TheSavedLayoutComesBackWithItsRotations()
	{
		string save = Game.Launch();
		EnterHouse();
		Place(1002);
		// The 1002 piece keeps the touched position, which is recorded before the relaunch and
		// compared after it.
		Game.Touch(new Vector3(98.5f, 0, -1.5f));
		Game.Do("click RotateButton");
		Game.Do("click ConfirmButton");
		Vector3 position = Game.All<Furniture>().Single().transform.position;

		Game.Launch(save);
		Furniture piece = Game.All<Furniture>().Single();
		Assert.Equal(1002, piece.FurnitureId);
		Assert.Equal(position, piece.transform.position);
		Assert.Equal(90f, piece.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TheCameraButtonLooksDownOnTheHouseAndBack()
	{
		Game.Launch();
		EnterHouse();
		Game.Do("click DecorationModeButton");
		Game.Do("click CameraButton");
		// The top view puts the camera 8 straight above the character looking down at 90 degrees;
		// a second click restores the 45 degree follow view.
		Assert.Equal(Game.Character.position + Vector3.up * 8, Camera.main.transform.position);
		Assert.Equal(90f, Camera.main.transform.eulerAngles.x, 3);
		Game.Do("click CameraButton");
		Assert.Equal(Game.Character.position + new Vector3(0, 4.5f, -4), Camera.main.transform.position);
		Assert.Equal(45f, Camera.main.transform.eulerAngles.x, 3);
	}

	[Fact]
	public void WallsFloorAndHallFollowTheSavedHouseSize()
	{
		string save = Game.Launch();
		// The new size is written to the save before relaunching, because walls, floor and hall
		// are laid out from it at start.
		Managers.Player.SetNewHouseSize(new Vector2(8, 10));
		Game.Launch(save);
		// For a size of 8 by 10 the floor scales by a tenth of each side (0.8 and 1), the left
		// wall is 10 long and the front wall sits at half the depth, z 5.
		Assert.Equal(new Vector3(0.8f, 1, 1f), Game.Find("Floor").transform.localScale);
		Assert.Equal(new Vector3(10, 2, 1), Game.Find("WallLeft").transform.localScale);
		Assert.Equal(new Vector3(0, 0, 5), Game.Find("WallFront").transform.localPosition);
		Assert.Equal(new Vector3(0, -1.05f, -6), Game.Find("Hall").transform.localPosition);
		Assert.Equal(new Vector3(3, 2, 0.1f), Game.Find("WallBackRight").transform.localScale);
	}
}
