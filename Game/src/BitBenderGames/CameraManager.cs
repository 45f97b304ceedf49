using UnityEngine;

namespace BitBenderGames
{
    /// <summary>
    /// Keeps track of the pickable transform that is currently selected
    /// </summary>
    public class CameraManager : MonoBehaviour
    {
        public MobilePickingController mobilePickingController;

        public TouchInputController touchInputController;

        /// <summary>
        /// Reference to the currently picked pickable transform
        /// </summary>
        private Transform selectedPickableTransform;
        // Callback to notify of a tapped transform
        public void OnPickableTransformSelected(Transform pickableTransform)
        {
            // A later tap replaces the previous selection without a deselect call.
            selectedPickableTransform = pickableTransform;
        }

        // Callback to notify of deselecting a transform
        public void OnPickableTransformDeselected(Transform pickableTransform)
        {
            // Clears the selection whatever transform is passed, even one other than the current
            // selection.
            selectedPickableTransform = null;
        }
    }
}
