using UnityEngine;

/// <summary>
/// Attaching this component to a camera ensures that it will forcibly update
/// the camera to only display the area visible within the specified top-left
/// and bottom-right viewport transforms. Attaching this script to an object
/// works best when the object has the camera as a child, so its called before
/// the camera gets to update.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    Camera mCam;

    // Cache the camera
    void Start ()
    {
        mCam = camera;
        // Falls back to the main camera; LateUpdate uses sourceCamera unchecked.
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    /// <summary>
    /// Update the camera's position and scale every LateUpdate, because it's likely that
    /// the underlying panel's calculations were performed in Update().
    /// </summary>

    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Normalized viewport rect: y starts at the bottom corner because screen y grows
            // upward. Example: tl (100,500), br (300,200) on 400x600 gives (0.25, 0.33, 0.5, 0.5).
            Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
                (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

            // Orthographic size follows the visible height fraction, so half the screen height
            // gives half of fullSize.
            float ratio = fullSize * rect.height;

            if (rect != mCam.rect)
            {
                mCam.rect = rect;
            }

            if (mCam.orthographicSize != ratio)
            {
                mCam.orthographicSize = ratio;
            }
        }
    }
}
