using UnityEngine;

public class FishScript : MonoBehaviour {
	
	public int FishId;

	public void FishCaught(){
		// Llamamos a los subscriptores a través del Messenger.
		Messenger.Broadcast("FISH_CAUGHT");

		try{ 
			// Verificar que exista el componente sino tiro nulelexception.
			GetComponent<Animation>().Stop();
		}catch(System.Exception e){ 
			// Tiro el error.
			throw e;
		}
	}
}
