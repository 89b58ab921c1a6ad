/*
 * Holds only Close, which deactivates this dialog's own game object.
 */
using UnityEngine;
using UnityEngine.UI;

public class StandardItemOptionsDialog : MonoBehaviour
{
    public void Close()
    {
        gameObject.SetActive(false);
    }
}
