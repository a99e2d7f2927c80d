using UnityEngine;
// Attach this script as a parent of the camera
public class TiltWindow : MonoBehaviour
{
    public Vector2 range = new Vector2(5f, 3f);

    Transform myTransform;
    Quaternion mStart;
    Vector2 mRot = Vector2.zero;

    // Use this for initialization
    void Start()
    {
        myTransform = transform;
        mStart = myTransform.localRotation;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 mp = Input.mousePosition;
        float halfScreenWidth = Screen.width * 0.5f;
        float halfScreenHeight = Screen.height * 0.5f;
        // Cursor offset from the screen centre, scaled to −1..1 and clamped when the cursor is
        // outside the window.
        float diffX = Mathf.Clamp((mp.x - halfScreenWidth) / halfScreenWidth, -1f, 1f);
        float diffY = Mathf.Clamp((mp.y - halfScreenHeight) / halfScreenHeight, -1f, 1f);
        // At 60 fps this closes about 8% of the remaining gap each frame.
        mRot = Vector2.Lerp(mRot, new Vector2(diffX, diffY), Time.deltaTime * 5f);

        // Applied on top of the starting rotation, so the tilt stays within range: 3° pitch, 5°
        // yaw.
        myTransform.localRotation = mStart *
            Quaternion.Euler(-mRot.y * range.y,
                mRot.x * range.x, 0f);
    }
}
