/*
 * Shows and hides the tutorial canvas. Opening first resets the mediator to page 0, while closing
 * only hides the canvas.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(TutorialLayoutMediator))]
public class TutorialLayout : MonoBehaviour, IContainerLayout
{
	[SerializeField]
	private GameObject TutorialCanvas = null;
	[SerializeField]
	private TutorialLayoutMediator tutorialLayoutMediator = null;

	
	public void OpenLayout()
	{
		this.tutorialLayoutMediator.Initialize();
		this.TutorialCanvas.SetActive(true);
	}
	
	public void CloseLayout()
	{
		this.TutorialCanvas.SetActive(false);
	}
}
