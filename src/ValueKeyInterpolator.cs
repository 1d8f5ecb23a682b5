/*
 * Gives a value at a time by linear interpolation between time-sorted ValueKeys, stepping the
 * current segment forward at most one key per GetNextValue call, so the timer should rise in small
 * steps from a Reset.
 */
using UnityEngine;

public struct ValueKey{
	public float Time;
	public float Value;
	
	public ValueKey(float time, float value){
		Time = time;
		Value = value;
	}
}

public class ValueKeyInterpolator{
	// Fields
	private float 		_TimeLength;
	private ValueKey[]	_Array;
	private int			_Key;
	
	
	// Constructor
	public ValueKeyInterpolator(ValueKey[] array){
		_Array = array;
		_TimeLength = _Array[_Array.Length-1].Time;
	}
	
	
	// Public methods
	public void Reset(){
		_Key = 0;
	}

	public float GetNextValue(float timer){
		if(_Key < _Array.Length-2 && timer > _Array[_Key+1].Time){
			_Key++;
		}		
		
		ValueKey key1 = _Array[_Key];
		ValueKey key2 = _Array[_Key+1];
		
		float t = (timer-key1.Time)/(key2.Time-key1.Time);
		// Mathf.Lerp clamps t to 0–1, so times outside the segment hold its end values.
		return Mathf.Lerp(key1.Value, key2.Value, t);
	}
	
	
	// Properties
	public float TimeLength{
		get { return _TimeLength; }
	}
}
