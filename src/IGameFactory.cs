/// <summary>
/// Builds part of the game during initialisation and reports its progress.
/// </summary>
public interface IGameFactory {

	//The factory progress status
	ManagerStatus status{get;}

	void Startup ();
}
