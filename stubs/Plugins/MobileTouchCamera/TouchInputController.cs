// Stand-in for TouchInputController of the Mobile Touch Camera asset: the component that turns
// touches into drag, pinch and tap events. The game only holds a reference to it; no input is handled.
using UnityEngine;

namespace BitBenderGames
{
    public class TouchInputController : MonoBehaviour
    {
    }
}
