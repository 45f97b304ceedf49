/*
 * Converts a drag distance in centimetres to pixels on Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemSetting: MonoBehaviour
{
    private const float inchToCm = 2.54f;

    [SerializeField]
    private EventSystem eventSystem;
    [SerializeField]
    private float dragThresholdCM = 0.5f;

    private void SetDragThreshold()
    {
        if (eventSystem != null)
        {
            // At 0.5 cm and 326 dpi: 0.5 * 326 / 2.54 = 64.17, truncated to 64.
            eventSystem.pixelDragThreshold = (int)(dragThresholdCM * Screen.dpi / inchToCm);
        }
    }

    private void Awake()
    {
        SetDragThreshold();
    }
}
