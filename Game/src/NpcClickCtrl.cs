/*
 * Tells a tap on an NPC apart from a drag or pinch, and on a tap asks NpcManager to show that
 * NPC's speech. OnMouseDown arms the tap, OnMouseDrag disarms it on fast movement or multiple
 * touches, and OnMouseUp calls Select if the tap is still armed.
 */
using UnityEngine;
using UnityEngine.UI;

public class NpcClickCtrl : MonoBehaviour {

	public NpcCtrl npc;

	private bool mTouchState = false;
	private float mScrollVelocity = 0;

	public void Select()
	{
		// The speech lookup uses the NPC index plus one, while the first argument is the index
		// itself.
		NpcManager.getInstance ().SendMessage ((int)npc.getNpcData ().index, NpcManager.getInstance ().getNpcSpeack ((int)npc.getNpcData ().index + 1), 0);
	}

	public void OnMouseDown()
	{
		if (GameManager.getInstance ().IsPointerOverUIObject ())
			return;
		
		if(!GameManager.getInstance().mBuildMode && !GameManager.getInstance().mCameraUnitFocusMode)
			mTouchState = true;
	}

	public void OnMouseDrag()
	{
		if (GameManager.getInstance ().IsPointerOverUIObject ())
			return;

		if(!GameManager.getInstance().mBuildMode)
		{		
			Touch[] touches = Input.touches;

			if (touches.Length > 0 && touches.Length == 1) {
				if (touches [0].phase == TouchPhase.Moved) {
					if (mTouchState) {
						// Speeds in pixels per second are summed across moved frames, not
						// averaged. Two frames at 300 give 600, which is over 500 and cancels the
						// tap.
						mScrollVelocity += touches [0].deltaPosition.magnitude / touches [0].deltaTime;
						if (mScrollVelocity > 500) {
							mTouchState = false;
						}
					}
				}
			} else if(touches.Length > 0 && touches.Length >= 2) {
				mTouchState = false;
			}
		}
	}

	public void OnMouseUp()
	{
		if (GameManager.getInstance ().IsPointerOverUIObject ())
			return;

		if(!GameManager.getInstance().mBuildMode)
		{
			if (mScrollVelocity > 500) {
				mTouchState = false;
			}

			mScrollVelocity = 0;

			if(mTouchState)
			{
				mTouchState = false;

				Select();
			}
		}
	}
}
