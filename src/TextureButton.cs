/*
 * On-screen touch button laid out in a 1920 by 1080 virtual screen whose y runs down from the top.
 * Every frame, SetTransform maps the button's center and size to a position and scale given as
 * fractions of that screen. HandleInput then tracks each finger in touchDown and calls the named
 * down, pressed and up methods on eventTarget through Invoke.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextureButton : MonoBehaviour {

    public float centerX;
    public float centerY;
    public float width;
    public float height;

    public MonoBehaviour eventTarget;
    public string buttonDownEvent;
    public string buttonPressedEvent;
    public string buttonUpEvent;
    /// <summary>
    /// Per-finger press state, indexed by fingerId; fingers with an id of 10 or more are ignored.
    /// </summary>
    private bool[] touchDown;

    static float virtualScreenWidth = 1920f;
    static float virtualScreenHeight = 1080f;

	// Use this for initialization
	void Start () {

        touchDown = new bool[10];
        for (int i = 0; i < 10; ++i)
        {
            touchDown[i] = false;
        }
	}
	
	// Update
    void Update()
    {
        SetTransform();
        
        HandleInput();
    }

    void SetTransform() 
    {
        Vector3 pos = transform.position;
        pos.x = centerX / virtualScreenWidth;
        // Y is flipped: centerY 270 gives (1080 - 270) / 1080 = 0.75, and centerX 960 gives 0.5.
        pos.y = (virtualScreenHeight - centerY) / virtualScreenHeight;
        transform.position = pos;

        Vector3 scale = transform.localScale;
        scale.x = width / virtualScreenWidth;
        scale.y = height / virtualScreenHeight;
        transform.localScale = scale;
    }

    void HandleInput() 
    {
        // Without a target, no touches are tracked at all.
        if (eventTarget == null) return;

        bool down = false;
        bool pressed = false;
        bool up = false;

        // The rect is in virtual pixels: a center of 960 and a width of 200 span x from 860 to
        // 1060.
        Rect r = new Rect(centerX - width / 2, centerY - height / 2, width, height);

        for (int i = 0; i < Input.touches.Length; ++i)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.fingerId >= touchDown.Length) continue;

            switch (touch.phase)
            {
                case TouchPhase.Began:
                    if (r.Contains(ScaleToVirtual(touch.position)))
                    {
                        down = true;
                        touchDown[touch.fingerId] = true;
                    }
                    break;

                case TouchPhase.Stationary:
                case TouchPhase.Moved:
                    // Sliding onto the button counts as a new press and sliding off counts as a
                    // release, so down and up do not need a touch to begin or end here.
                    if (r.Contains(ScaleToVirtual(touch.position)))
                    {
                        pressed = true;
                        if (!touchDown[touch.fingerId])
                        {
                            touchDown[touch.fingerId] = true;
                            down = true;
                        }
                    }
                    else
                    {
                        if (touchDown[touch.fingerId])
                        {
                            up = true;
                            touchDown[touch.fingerId] = false;
                        }
                    }
                    break;

                case TouchPhase.Ended:
                case TouchPhase.Canceled:
                    if (touchDown[touch.fingerId])
                    {
                        up = true;
                        touchDown[touch.fingerId] = false;
                    }
                    break;
            }
        }

        // The flags are gathered over all fingers, so each event is invoked at most once per
        // frame.
        if (down && buttonDownEvent != string.Empty)
        {            
            eventTarget.Invoke(buttonDownEvent, 0.0f);
        }
        if (pressed && buttonPressedEvent != string.Empty)
        {
            eventTarget.Invoke(buttonPressedEvent, 0.0f);
        }
        if (up && buttonUpEvent != string.Empty)
        {
            eventTarget.Invoke(buttonUpEvent, 0.0f);
        }
    }

    Vector2 ScaleToVirtual(Vector2 pos) 
    {
        // Screen y grows upward, so it is flipped: on a 1280 by 720 screen, a touch at (640, 180)
        // maps to (960, 810).
        return new Vector2(pos.x / Screen.width * virtualScreenWidth, virtualScreenHeight - pos.y / Screen.height * virtualScreenHeight);
    }    
}
