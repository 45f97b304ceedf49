using UnityEngine;
using UnityEngine.UI;

public partial class AdminMapData : MonoBehaviour
{
  
}
