/*
 * Extends IUIObject with adding and removing child and subject game objects.
 */
using UnityEngine;


public interface IUIContainer : IUIObject
{
	void AddChild(GameObject go);
	void RemoveChild(GameObject go);
	void AddSubject(GameObject go);
	void RemoveSubject(GameObject go);
}
