/// <summary>
/// Factory contract with a Startup call and a SpawnInScene call that places its objects in the
/// scene.
/// </summary>
public interface ISpawnFactory {

	void Startup();
	void SpawnInScene();
}
