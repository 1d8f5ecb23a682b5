using UnityEngine;

/// <summary>
/// Delegate called with pointer input
/// </summary>
public delegate void EZInputDelegate(ref POINTER_INFO ptr);

/// <summary>
/// Delegate called when keyboard input is committed to a control
/// </summary>
public delegate void EZKeyboardCommitDelegate(IKeyFocusable control);

/// <summary>
/// Delegate called when the value of a control changes
/// </summary>
public delegate void EZValueChangedDelegate(IUIObject obj);
