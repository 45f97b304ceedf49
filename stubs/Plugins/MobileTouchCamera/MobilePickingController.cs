// Stand-in for MobilePickingController of the Mobile Touch Camera asset (global namespace here): the
// component that picks the object under a tap. The game only holds a reference to it; no input is
// handled.
using UnityEngine;

public class MobilePickingController : MonoBehaviour
{
}
