/*
 * Pages through the tutorial. One position indexes the sprite array and the two text arrays chosen
 * by language, so the arrays must line up entry for entry. Initialize shows page 0 with only the
 * right arrow visible. Each swipe moves one page, redraws the title, image and text, then adjusts
 * the arrows.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialLayoutMediator : MonoBehaviour
{
	[SerializeField]
	private Sprite[] tutorialImages = null;

	[SerializeField] 
	private Text activityName = null;
	[SerializeField]
	private Image tutorialImage = null;
	[SerializeField]
	private Button rightButton = null;
	[SerializeField]
	private Button leftButton = null;
	[SerializeField]
	private Text dialogText = null;
	
	private string[] activityTexts;
	private string[] texts;
	private int _tutorialPosition;
	

	public void Initialize()
	{
		this._tutorialPosition = 0;
		activityTexts = Managers.Language.IsSpanish
			? SpanishTutorialTexts.Activities
			: TutorialTexts.Activities;

		texts = Managers.Language.IsSpanish
			? SpanishTutorialTexts.Texts
			: TutorialTexts.Texts;

		this.activityName.text = activityTexts[_tutorialPosition];
		this.tutorialImage.sprite = tutorialImages[_tutorialPosition];
		this.dialogText.text = texts[_tutorialPosition];
		this.leftButton.gameObject.SetActive(false);
		this.rightButton.gameObject.SetActive(true);
	}

	public void SwipeRight()
	{
		// There is no bounds check here; the method relies on the arrows being hidden at the ends.
		// For example, with nine images position 8 hides the right arrow.
		this._tutorialPosition++;
		this.activityName.text = activityTexts[_tutorialPosition];
		this.tutorialImage.sprite = tutorialImages[_tutorialPosition];
		this.dialogText.text = texts[_tutorialPosition];
		this.CheckButtonsEnabled();
	}
	
	public void SwipeLeft()
	{
		this._tutorialPosition--;
		this.activityName.text = activityTexts[_tutorialPosition];
		this.tutorialImage.sprite = tutorialImages[_tutorialPosition];
		this.dialogText.text = texts[_tutorialPosition];
		this.CheckButtonsEnabled();
	}

	private void CheckButtonsEnabled()
	{
		// At position 0 only the left arrow is hidden, and at the last position only the right
		// one. Each of those branches leaves the other arrow as it was.
		if (this._tutorialPosition == 0)
		{
			this.leftButton.gameObject.SetActive(false);
		}
		else if (this._tutorialPosition == tutorialImages.Length -1)
		{
			this.rightButton.gameObject.SetActive(false);
		}
		else
		{
			this.leftButton.gameObject.SetActive(true);
			this.rightButton.gameObject.SetActive(true);
		}
	}

}
