/// <summary>
/// Saves game data to a file and loads it back; the load returns a bool.
/// </summary>
public interface IGamePersistence {

	void SaveDataToFile();

	bool LoadDataFromFile();
}
