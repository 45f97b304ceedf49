/*
 * Keeps a build-confirmation panel pinned over a selected building and sized to the camera zoom.
 * Show stores the building and projects its world position through the main camera to screen
 * space, then back through the UI camera. It also picks an upward offset for single-width
 * buildings and hides the rotate button for roads. LateUpdate repeats the projection and
 * zoom-based sizing every frame while the panel is active. Confirm, Cancle and Rotate pass button
 * presses to the stored building, and Hide clears it.
 */
using UnityEngine;

public class BuildSelectCtrl : MonoBehaviour
{
    public BuildCtrl mBuild;
    public RectTransform rect;

    public RectTransform buttonRect;
    public GameObject rotateBtn;

    private Transform targetTrs;
    private Vector3 mainCamera_ScreenPos;
    private Vector3 changePos;

    /// <summary>
    /// Extra vertical offset for the button group: 40 UI units up when the building's first size
    /// entry is 1, otherwise zero. Only LateUpdate applies it.
    /// </summary>
    private Vector3 revision;

    private float minScale = 0.8f;
    private float maxScale = 1.4f;

    /// <summary>
    /// The six zoom tiers each pair a scale with a local position below the panel. A lower CamZoom
    /// picks a larger scale, in steps of 0.12, and a lower position.
    /// </summary>
    private Vector3 scale1 = new Vector3(0.8f, 0.8f, 0.8f);
    private Vector3 scale2 = new Vector3(0.92f, 0.92f, 0.92f);
    private Vector3 scale3 = new Vector3(1.04f, 1.04f, 1.04f);
    private Vector3 scale4 = new Vector3(1.16f, 1.16f, 1.16f);
    private Vector3 scale5 = new Vector3(1.28f, 1.28f, 1.28f);
    private Vector3 scale6 = new Vector3(1.4f, 1.4f, 1.4f);

    private Vector3 pos1 = new Vector3(0, -80, 0);
    private Vector3 pos2 = new Vector3(0, -100, 0);
    private Vector3 pos3 = new Vector3(0, -116, 0);
    private Vector3 pos4 = new Vector3(0, -130, 0);
    private Vector3 pos5 = new Vector3(0, -144, 0);
    private Vector3 pos6 = new Vector3(0, -160, 0);

    public void Show(BuildCtrl target)
    {
        gameObject.SetActive(true);
        mBuild = target;
        targetTrs = target.transform;

        // The screen-space round trip maps the building onto the UI camera's view. z is zeroed in
        // world space and then again in local space so the panel stays flat on its canvas.
        mainCamera_ScreenPos = Camera.main.WorldToScreenPoint(targetTrs.position);
        changePos = GameManager.getInstance().UiCamera.ScreenToWorldPoint(mainCamera_ScreenPos);
        rect.position = new Vector3(changePos.x, changePos.y, 0);
        rect.localPosition = new Vector3(rect.localPosition.x, rect.localPosition.y, 0);

        if(DataManager.getInstance().mAdminBuildData[target.mBuildingIndex].size[0] == 1)
        {
            revision = new Vector3(0f, 40f, 0f);
        }
        else
        {
            revision = new Vector3(0f, 0f, 0f);
        }

        if(target.mBuildingIndex == ConstantData.BUILD_ROAD_IDX)
        {
            rotateBtn.SetActive(false);
        }
        else
        {
            rotateBtn.SetActive(true);
        }

        // Example: a CamZoom of 3.2 fails the 4.5, 4.0 and 3.5 checks and passes 3.0, giving scale
        // 1.16 at y -130. The revision offset is not added here; the next LateUpdate adds it.
        if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 4.5f)
        {
            buttonRect.localScale = scale1;
            buttonRect.localPosition = pos1;
        }
        else if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 4.0f)
        {
            buttonRect.localScale = scale2;
            buttonRect.localPosition = pos2;
        }
        else if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 3.5f)
        {
            buttonRect.localScale = scale3;
            buttonRect.localPosition = pos3;
        }
        else if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 3.0f)
        {
            buttonRect.localScale = scale4;
            buttonRect.localPosition = pos4;
        }
        else if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 2.5f)
        {
            buttonRect.localScale = scale5;
            buttonRect.localPosition = pos5;
        }
        else
        {
            buttonRect.localScale = scale6;
            buttonRect.localPosition = pos6;
        }
    }

    /// <summary>
    /// With the building cleared, later button calls do nothing, and deactivating the object stops
    /// LateUpdate.
    /// </summary>
    public void Hide()
    {
        mBuild = null;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Confirm plays no click sound, unlike Cancle and Rotate. Each of the three is ignored when no
    /// building is stored.
    /// </summary>
    public void Confirm()
    {
        if (mBuild != null)
        {
            mBuild.setBuildComp();
        }
    }

    public void Cancle()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (mBuild != null)
        {
            mBuild.setBuildCancel();
        }
    }

    public void Rotate()
    {
        GameManager.getInstance().UiClickSoundPlay();
        if (mBuild != null)
        {
            mBuild.setBuildRote();
        }
    }

    /// <summary>
    /// LateUpdate runs after the frame's Update calls, so the panel follows camera and building
    /// movement made earlier in the same frame. Example: a CamZoom of 3.2 on a size-1 building
    /// gives y -130 + 40 = -90.
    /// </summary>
    void LateUpdate()
    {
        if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 4.5f)
        {
            buttonRect.localScale = scale1;
            buttonRect.localPosition = pos1 + revision;
        }
        else if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 4.0f)
        {
            buttonRect.localScale = scale2;
            buttonRect.localPosition = pos2 + revision;
        }
        else if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 3.5f)
        {
            buttonRect.localScale = scale3;
            buttonRect.localPosition = pos3 + revision;
        }
        else if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 3.0f)
        {
            buttonRect.localScale = scale4;
            buttonRect.localPosition = pos4 + revision;
        }
        else if (GameManager.getInstance().mMobileTouchCamera.CamZoom > 2.5f)
        {
            buttonRect.localScale = scale5;
            buttonRect.localPosition = pos5 + revision;
        }
        else
        {
            buttonRect.localScale = scale6;
            buttonRect.localPosition = pos6 + revision;
        }

        // Depends on targetTrs having been set by Show.
        mainCamera_ScreenPos = Camera.main.WorldToScreenPoint(targetTrs.position);
        changePos = GameManager.getInstance().UiCamera.ScreenToWorldPoint(mainCamera_ScreenPos);
        rect.position = new Vector3(changePos.x, changePos.y, 0);
        rect.localPosition = new Vector3(rect.localPosition.x, rect.localPosition.y, 0);
    }
}
