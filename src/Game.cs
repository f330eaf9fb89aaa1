/*
 * Pauses or resumes through the time scale, and reloads the current level unpaused.
 */
using UnityEngine;

public class Game : MonoBehaviour
{
    public void OnPause()
    {
        Time.timeScale = Time.timeScale == 0 ? 1 : 0;
    }

    public void OnReset()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
}
