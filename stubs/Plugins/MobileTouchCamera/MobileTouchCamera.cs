// Stand-in for MobileTouchCamera of the Mobile Touch Camera asset: the component that pans and
// zooms the camera with touches. No touch input is handled; it keeps the zoom the game sets and reads.
using UnityEngine;

namespace BitBenderGames
{
    public class MobileTouchCamera : MonoBehaviour
    {
        // The camera's orthographic size; Unity's default camera starts at 5.
        [SerializeField]
        private float camZoom = 5f;

        public float CamZoom
        {
            get { return camZoom; }
            set { camZoom = value; }
        }
    }
}
