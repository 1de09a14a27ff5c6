using UnityEngine;

/// <summary>
/// The base of the game's scripts.
/// </summary>
public class MonoBase : MonoBehaviour
{
}
