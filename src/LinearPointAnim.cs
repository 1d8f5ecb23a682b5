/*
 * Drives a scalar Position from 0 to a length with constant acceleration up to a maximum velocity,
 * a cruise, then constant deceleration to rest. Start precomputes each phase's time and distance,
 * and Update adds elapsed time, evaluates the matching phase and clears IsAnimating at the total
 * time.
 */
using UnityEngine;

// Linear acceleration, deacceleration animation
public class LinearPointAnim{
	// Public fields
	public float	Position;	
	public bool		IsAnimating;

	private float	_Acceleration;
	private float	_Deacceleration;
	private float	_MaxVelocity;
	private float	_Length;

	private float	_T1;
	private float	_X1;

	private float	_T2;
	private float	_X2;

	private float	_T3;
	private float	_X3;

	private float	_TotalTime;
	private float	_Timer;

	// Public methods
	public LinearPointAnim(){
		
	}
	
	public void Start(float accel, float deaccel, float maxVelocity, float len){
		IsAnimating = true;
		_Timer = 0;
		_Acceleration = accel;
		_Deacceleration = deaccel;
		_MaxVelocity = maxVelocity;
		_Length = len;
		
		_T1 = _MaxVelocity/_Acceleration;
		_X1 = 0.5f * _MaxVelocity * _MaxVelocity / _Acceleration;
		
		_T2 = 0;
		_X2 = 0;
		
		_T3 = _MaxVelocity/_Deacceleration;
		_X3 = 0.5f * _MaxVelocity * _MaxVelocity / _Deacceleration;

		// ready to update..
		if(_X1 + _X3 >= _Length){
			// Too short distance..
			
			_T1 = Mathf.Sqrt(2*_Length*_Deacceleration / (_Acceleration*_Acceleration + _Acceleration*_Deacceleration));
			// T1 makes the peak speed v = a·T1 satisfy v²/2a + v²/2d = L; e.g. a = d = 2, L = 1
			// gives T1 = T3 ≈ 0.71, a peak of about 1.41 and 0.5 covered in each half.
			_T3 = _Acceleration * _T1 / _Deacceleration;
			
			_MaxVelocity = _Acceleration * _T1;
			
			// calc x1 & tx
			_X1 = 0.5f * _MaxVelocity*_MaxVelocity/_Acceleration;
			_X3 = 0.5f * _MaxVelocity*_MaxVelocity/_Deacceleration;
		}
		else{
			// The cruise covers what is left at full speed; e.g. a = d = 1, max 1, L = 3 gives X1
			// = X3 = 0.5, X2 = 2, T2 = 2 and a total time of 4.
			_X2 = _Length-_X1-_X3;
			_T2 =  _X2/_MaxVelocity;
		}

		_TotalTime = _T1+_T2+_T3;
	}

	public void Update(float deltaTime){
		if(!IsAnimating)return;

		_Timer += deltaTime;
		if(_Timer >= _TotalTime){
			IsAnimating = false;
			_Timer = _TotalTime;
		}

		if(_Timer <= _T1){
			Position = 0.5f*_Acceleration*_Timer*_Timer;
		}
		else if(_Timer <= _T1+_T2){
			Position = _X1 + _MaxVelocity*(_Timer-_T1);
		}
		else{
			float t = _Timer - _T1 - _T2;
			
			Position = _X1 + _X2 + _MaxVelocity*t - 0.5f*_Deacceleration*t*t;
		}
		
		Position = Mathf.Clamp(Position, 0, _Length);
	}
	
	
	// Properties
	public float T{
		get{ return _TotalTime > 0 ? _Timer/_TotalTime : 1; }
	}
}
