/*
 * Opens and closes the quests panel by toggling its active state, playing the pop sound both ways.
 */
using UnityEngine;

public class QuestsLayout : MonoBehaviour, IContainerLayout {

	[SerializeField]
	private GameObject QuestsPanel;
	
	#region IContentLayout implementation
	
	public void OpenLayout (){
		QuestsPanel.SetActive(true);
		Managers.Audio.PlaySound("GUI_POP");
	}
	
	public void CloseLayout (){
		QuestsPanel.SetActive(false);
		Managers.Audio.PlaySound("GUI_POP");
	}
	
	#endregion

}
