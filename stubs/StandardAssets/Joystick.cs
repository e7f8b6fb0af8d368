// Stand-in for the outside touch-pad script that FirstPersonControl drives with: position is the
// touch's offset from the centre of touchZone (screen pixels) scaled to -1..1 on each axis while
// a touch is in the zone, and zero otherwise or once Disable() has switched the pad off.
using UnityEngine;

public class Joystick : MonoBehaviour
{
    public Rect touchZone;

    public Vector2 position
    {
        get
        {
            if (!enabled) return Vector2.zero;
            for (int i = 0; i < Input.touchCount; i++)
            {
                Vector2 touch = Input.GetTouch(i).position;
                if (!touchZone.Contains(touch)) continue;
                Vector2 centre = touchZone.center;
                return new Vector2(Mathf.Clamp((touch.x - centre.x) / (touchZone.width / 2), -1f, 1f),
                                   Mathf.Clamp((touch.y - centre.y) / (touchZone.height / 2), -1f, 1f));
            }
            return Vector2.zero;
        }
    }

    public void Disable() { enabled = false; }
}
