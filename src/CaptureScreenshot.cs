/*
 * Saves Screenshot0.png, Screenshot1.png and so on, one for each Space key press.
 */
using UnityEngine;

public class CaptureScreenshot : MonoBehaviour
{
    private int count = 0;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Application.CaptureScreenshot("Screenshot" + (count++) + ".png");
        }
    }
}
