using UnityEngine;

/// <summary>
/// Warning shown by NextYear_ActionManager; it only declares a slot for it.
/// </summary>
public class BuLuo_Warning : MonoBehaviour
{
}
