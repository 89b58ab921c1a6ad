/*
 * Loads the scene at build index 0, replacing the scenes currently open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TestLoad : MonoBehaviour
{
    public void LoadScebne()
    {
        SceneManager.LoadScene(0);
    }
}
