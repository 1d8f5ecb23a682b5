/*
 * Keeps a ring of the last count samples and exposes their mean, recomputed on every Add;
 * unwritten slots count as zero, so with count 4 a first sample of 8 gives 2.
 */
using UnityEngine;

public class Smoother{
	// Fields
	private float[] _Values;
	private float	_Value;
	private int		_Marker;
	
	
	// Constructor
	public Smoother(int count){
		_Values = new float[count];
		_Marker = 0;
	}
	
	// Methods
	public void Add(float value){
		int count = _Values.Length;
		_Values[_Marker] = value;
		_Marker = (_Marker+1) % count;
		
		_Value = 0;
		for(int i=0; i<count; i++){
			_Value += _Values[i];
		}
		_Value /= count;
	}
	
	// Properties
	public float Value{
		get{ return _Value; }
	}
	
	// Methods
	public void Clear(){
		_Marker = 0;
		for(int i=0;i<_Values.Length;i++){
			_Values[i] = 0;
		}
	}
}
