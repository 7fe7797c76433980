using UnityEngine;

/// <summary>
/// Shows a serialized field greyed out in the inspector.
/// </summary>
public class ReadOnlyAttribute : PropertyAttribute {
}
