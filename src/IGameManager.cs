using UnityEngine;

/// <summary>
/// Startup order: Startup once dependencies are up, then PostStartup after every manager's Startup
/// has run.
/// </summary>
public interface IGameManager {

	//The check of whether the manager has succesfully been loaded
	ManagerStatus status{get;}

	//Method that tells the manager to startup.
	//Call as soon as all dependencies are started.
	void Startup();

	//Method that is called when startup methods of all the game managers
	//were called. 
	void PostStartup();



}
