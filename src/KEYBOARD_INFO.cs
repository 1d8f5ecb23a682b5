/*
 * Keyboard state record holding a single integer insert field.
 */
using UnityEngine;

public struct KEYBOARD_INFO
{
	public	int		insert;
}
