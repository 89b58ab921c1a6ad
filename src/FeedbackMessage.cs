/*
 * Shows floating text messages on a feedback canvas. Each message is a new Text from the prefab,
 * stacked with the earlier ones, kept fully visible for two seconds, faded over one second and
 * then destroyed. The quantity overload adds a prefix, so 3 and "Wood" give "+3 Wood".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FeedbackMessage : MonoBehaviour, IGameManager {
    public ManagerStatus status { get; private set; }
    [SerializeField]
    private Canvas FeedbackCanvas;
    [SerializeField]
    private Text MessageTextPrefab;

    private float _textHeight = 100;

    public void Startup() {
        status = ManagerStatus.Initializing;
        status = ManagerStatus.Started;
    }

    public void PostStartup() {
        status = ManagerStatus.Ready;
    }

    public void ShowMessage(string message) {
        Text text = CreateNewMessage();
        text.text = message;
        StartCoroutine(Animate(text, 2, 1));
    }

    public void ShowMessage(string message, int quantity) {
        Text text = CreateNewMessage();
        text.text = "+" + quantity +" "+ message;
        StartCoroutine(Animate(text,2,1));
    }

    private Text CreateNewMessage() {
        Text newMessage = Instantiate(MessageTextPrefab);
        newMessage.transform.SetParent(FeedbackCanvas.transform, false);
        // Restacks every child: child i goes (childCount - i) times 100 up, so the newest child is
        // lowest and older ones move up. With three children the heights are 300, 200 and 100.
        for(int i = 0; i < FeedbackCanvas.transform.childCount; i++) {
            FeedbackCanvas.transform.GetChild(i).transform.localPosition = new Vector3(0, _textHeight, 0) * (FeedbackCanvas.transform.childCount - i);
        }
        return newMessage;
    }

    private IEnumerator Animate(Text text, float showTime, float fadeTime) {
        float timer = 0;
        yield return new WaitForSeconds(showTime);

        // timer goes from 0 to 1 over fadeTime seconds, and alpha is 1 - timer.
        while(timer < 1) {
            Color newColor = new Color(text.color.r, text.color.g, text.color.b, 1 - timer);
            text.color = newColor;
            timer += Time.deltaTime / fadeTime;
            yield return null;
        }
        Destroy(text.gameObject);
    }
}
