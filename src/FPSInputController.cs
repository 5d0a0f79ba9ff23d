using UnityEngine;

[RequireComponent(typeof(FPSController))]

public class FPSInputController : MonoBehaviour
{
    GunHanddle gunHanddle;
    FPSController FPSmotor;
    TouchScreenVal touchMove;
    TouchScreenVal touchAim;
    TouchScreenVal touchShoot;
    TouchScreenVal touchZoom;
    private static float lastZoomTime = 0;
    // Use this for initialization
    void Start()
    {
        Application.targetFrameRate = 60;
        // The drag area is the middle 60% of the width at full height; on a 1920 wide screen it
        // spans x 384 to 1536.
        touchMove = new TouchScreenVal(new Rect(Screen.width * 0.2f, 0, Screen.width * 0.6f, Screen.height));
        touchShoot = new TouchScreenVal(new Rect(Screen.width * 0.85f, Screen.height * 0.21f, Screen.width * 0.11f, Screen.height * 0.15f));
        touchZoom = new TouchScreenVal(new Rect(Screen.width * 0.83f, Screen.height * 0.48f, Screen.width * 0.13f, Screen.height * 0.145f));
    }

    // Use this for initialization
    void Awake()
    {
        FPSmotor = GetComponent<FPSController>();
        gunHanddle = GetComponent<GunHanddle>();
    }

    // Update is called once per frame
    void Update()
    {
        // No aim, jump, fire or zoom while paused, over or complete.
        if (!gui_script.is_pause && !gui_script.is_over && !gui_script.is_complete)
        {
            #region Player Walk Aim          
            Vector2 motor = touchMove.OnDragDirection(true);
            //sent a les variables de moviment
            FPSmotor.Aim(motor);
            Vector2 axis = touchMove.OnTouchDirection(false);
            FPSmotor.Jump(Input.GetButton("Jump"));
            #endregion
            
            #region gunHanddle

            //shoot controll
            if (touchShoot.OnTouchPress())
            {
                gunHanddle.Shoot();
            }
            // lastZoomTime is static, so the 0.9 second gap between zooms is shared by every instance
            // and kept across scene loads; a press inside the gap is dropped.
            if (touchZoom.OnTouchPress() && Time.time - lastZoomTime >= 0.9)
            {
                lastZoomTime = Time.time;
                gunHanddle.Zoom();
            }
            #endregion
        }
    }
}
