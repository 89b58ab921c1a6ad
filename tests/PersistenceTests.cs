/*
 * Round-trips quest and furniture lists through their persistence components using temporary
 * files, checking that each saved field comes back and deleting the file afterwards. Both
 * components are added to fresh GameObjects, so no scene is needed.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class PersistenceTests
{
	[Fact]
	public void QuestsRoundTripWithProgressAndFinishedFlags()
	{
		string path = Path.GetTempFileName();
		// The two quests differ in progress, finished flag and reward, so a swapped or dropped
		// field would show.
		var first = new Quest(3, "Catch fish", "CATCH_FISH", 1002, 5) { CurrentObjectiveNumber = 2, RewardId = 7 };
		var second = new Quest(9, "Dig", "DIG_ITEM", 5008, 3) { CurrentObjectiveNumber = 3, Finished = true };
		var persistence = new GameObject("quests").AddComponent<QuestGamePersistence>();

		persistence.Save(path, new List<Quest> { first, second });
		List<Quest> loaded = persistence.Load(path);

		Assert.Equal(new[] { 3, 9 }, loaded.ConvertAll(q => q.Id));
		Assert.Equal(new[] { 2, 3 }, loaded.ConvertAll(q => q.CurrentObjectiveNumber));
		Assert.Equal(new[] { false, true }, loaded.ConvertAll(q => q.Finished));
		Assert.Equal("DIG_ITEM", loaded[1].QuestType);
		Assert.Equal(7, loaded[0].RewardId);
		File.Delete(path);
	}

	[Fact]
	public void FurnitureKeepsItsPositionAndRotation()
	{
		// A random name in the temp folder is never created, so the first Load reads a missing
		// file and must return an empty list.
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		var piece = new GameObject("chair");
		piece.AddComponent<Furniture>().FurnitureId = 1001;
		piece.transform.position = new Vector3(101.5f, 0f, 2.25f);
		piece.transform.rotation = Quaternion.Euler(0, 90, 0);
		var persistence = new GameObject("house").AddComponent<HouseGamePersistance>();

		Assert.Empty(persistence.Load(path));
		persistence.Save(path, new List<FurnitureData> { new FurnitureData(piece) });
		List<FurnitureData> loaded = persistence.Load(path);

		Assert.Single(loaded);
		Assert.Equal(1001, loaded[0].FurnitureId);
		Assert.Equal(new Vector3(101.5f, 0f, 2.25f), loaded[0].Position);
		// A 90-degree turn about y comes back as a YRotation of 90.
		Assert.Equal(90, loaded[0].YRotation);
		// The Id that the Furniture component holds is kept as saved.
		Assert.Equal(piece.GetComponent<Furniture>().Id, loaded[0].Id);
		File.Delete(path);
	}
}
