using UnityEngine;

/// <summary>
/// Base of screens that use the SDKs; it adds nothing itself.
/// </summary>
public class SDKComponent : MonoBehaviour {
}
