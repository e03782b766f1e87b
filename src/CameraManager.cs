/*
 * Shakes the main camera after StartShakeCamera. Each OnUpdate pushes the camera along a random
 * direction in its view plane and flips the direction every 0.025 s. After each full
 * back-and-forth it snaps back to the start position, and it stops after 21 returns.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
    bool shakeCamera;
    float cameraShakeTimeCounter;
    float cameraShakeCounter;
    float cameraShakeAngle;
    float cameraShakeDir;
    Vector3 cameraShakeStart;

    public void OnActivate()
    {
        cameraShakeTimeCounter = 0;
        cameraShakeCounter = 0;
        cameraShakeAngle = 0;
        cameraShakeDir = 1;
    }

    public void OnUpdate()
    {
        if (shakeCamera)
        {
            // The camera is rolled to the random angle so that Translate's local y points that
            // way. The rotation is then reset to zero, which overwrites any other camera rotation.
            Camera.main.transform.localEulerAngles = new Vector3(0, 0, cameraShakeAngle);
            Camera.main.transform.Translate(0, 200 * cameraShakeDir * Time.deltaTime, 0);
            Camera.main.transform.localEulerAngles = Vector3.zero;

            cameraShakeTimeCounter += Time.deltaTime;
            if (cameraShakeTimeCounter > 0.025f)
            {
                cameraShakeTimeCounter = 0;
                cameraShakeDir *= -1;
                cameraShakeAngle = (Random.value * 360);

                if (cameraShakeDir == 1)
                {
                    Camera.main.transform.position = cameraShakeStart;
                    cameraShakeCounter++;

                    // At 60 fps a flip comes every 2 frames, so 21 cycles take about 84 frames,
                    // roughly 1.4 s.
                    if (cameraShakeCounter > 20)
                    {
                        shakeCamera = false;
                        cameraShakeDir = 1;
                        cameraShakeAngle = 0;
                        cameraShakeCounter = 0;
                        cameraShakeTimeCounter = 0;
                    }
                }
            }
        }
    }

    public void StartShakeCamera()
    {
        // A call during a shake is ignored, so the start position is never taken from a displaced
        // camera.
        if (!shakeCamera)
        {
            shakeCamera = true;
            cameraShakeStart = Camera.main.transform.position;
        }
    }
}
