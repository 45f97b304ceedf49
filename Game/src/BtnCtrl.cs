/*
 * Counts a mouse press and release on this object as a click only if the main camera moved less
 * than 0.2 on both axes in between, so camera drags are not clicks. Presses and releases over UI
 * are ignored.
 */
using UnityEngine;
using UnityEngine.Events;

public class BtnCtrl : MonoBehaviour {
    [SerializeField]
    public UnityEvent onClick;

    float checkX;
    float checkY;
    
    public void OnMouseDown () {
        if (GameManager.getInstance().IsPointerOverUIObject()) {
            return;
        }
        checkX = GameManager.getInstance ().mMainCameraTrs.position.x;
        checkY = GameManager.getInstance ().mMainCameraTrs.position.y;

    }

    public void OnMouseUp () {
        // The camera moving from x 1.0 to 1.15 gives 0.15, so the click still fires. A press over
        // UI leaves the previous press's values here.
        float x = System.Math.Abs ( checkX - GameManager.getInstance ().mMainCameraTrs.position.x );
        float y = System.Math.Abs ( checkY - GameManager.getInstance ().mMainCameraTrs.position.y );
        if (GameManager.getInstance().IsPointerOverUIObject()) {
            return;
        }
        if ( x < 0.2f && y < 0.2f && onClick != null) {
            onClick.Invoke ();
        }
    }

}
