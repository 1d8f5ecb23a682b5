using UnityEngine;

/// <summary>
/// This interface is used by AbstractCallback2 to draw a script selector.
/// </summary>
public interface IGUIScriptSelector
{
	/// <summary>
	/// Callback to draw script selection
	/// </summary>
	/// <param name="script">
	/// The	current script object.
	/// </param>
	/// <param name="method">
	/// The current method name.
	/// </param>
	MonoBehaviour DrawScriptSelection( MonoBehaviour script, ref string method );
}
