/*
 * Contract for an object with a settable boolean Value and name.
 */
using UnityEngine;

public interface IRadioButton
{
	bool	Value	{ get; set; }
	string	name	{ get; set; }
}
