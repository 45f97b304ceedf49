// Stand-in for MobileTouchCamera of the Mobile Touch Camera asset (referenced by the game without a
// using, so it lives in the global namespace here): the component that pans and zooms the camera
// with touches. No touch input is handled; it keeps the zoom the game sets and reads.
using UnityEngine;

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
