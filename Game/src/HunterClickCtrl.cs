/*
 * Turns a tap on the hunter's collider into a selection, ignoring touches over UI and drags. A
 * press arms mTouchState outside build and camera-focus modes; dragging accumulates speed and
 * disarms it past 500 or on multi-touch; release selects only if still armed.
 */
using UnityEngine;

public class HunterClickCtrl : MonoBehaviour
{
    public HunterCtrl hunter;
    /// <summary>
    /// 드래그 방지.
    /// </summary>
    private bool mTouchState = false;
    private float mScrollVelocity = 0.0f;

    public void Select()
    {
        hunter.selectUnit();
    }

    public void OnMouseDown()
    {
        if (GameManager.getInstance().IsPointerOverUIObject())
        {
            return;
        }

        if (GameManager.getInstance().mBuildMode == false && GameManager.getInstance().mCameraUnitFocusMode == false)
        {
            mTouchState = true;
        }
    }

    public void OnMouseDrag()
    {
        if (GameManager.getInstance().IsPointerOverUIObject())
        {
            return;
        }

        if (GameManager.getInstance().mBuildMode == false)
        {
            Touch[] touches = Input.touches;

            if (touches.Length > 0 && touches.Length == 1 && touches[0].phase == TouchPhase.Moved)
            {
                if (mTouchState)
                {
                    // Speed per move event in pixels per second is summed, not averaged, so
                    // several slow moves can still pass 500; for example 10 px over 0.016 s adds
                    // 625.
                    mScrollVelocity += touches[0].deltaPosition.magnitude / touches[0].deltaTime;
                    if (mScrollVelocity > 500)
                    {
                        mTouchState = false;
                    }
                }
            }
            else if (touches.Length > 0 && touches.Length >= 2)
            {
                mTouchState = false;
            }
        }
    }

    public void OnMouseUp()
    {
        if (GameManager.getInstance().IsPointerOverUIObject())
        {
            return;
        }

        if (GameManager.getInstance().mBuildMode == false)
        {
            if (mScrollVelocity > 500)
            {
                mTouchState = false;
            }
            // Reset on every release so the next press starts from zero speed.
            mScrollVelocity = 0.0f;
            if (mTouchState == true)
            {
                mTouchState = false;
                Select();
            }
        }
    }
}
