// Stand-in for MobilePickingController of the Mobile Touch Camera asset: the component that picks
// the object under a tap. The game only holds a reference to it; no input is handled.
using UnityEngine;

namespace BitBenderGames
{
    public class MobilePickingController : MonoBehaviour
    {
    }
}
