using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Specify a point in a spline
/// </summary>
public struct SplineVector3CP
{
	public	Vector3					Position;
	public	Vector3					LeftTangent;
	public	Vector3					RightTangent;
	public	bool					Smooth;
}

/// <summary>
/// Represent a vector3 spline.
/// </summary>
public class SplineVector3
{
	// The control points of the spline
	private	List<SplineVector3CP>	_CP				= null;
	// The count is the number of points - 1
	private	int						_IntervalCount	= 0;
	// Internal hermit curve
	private	HermitCurve				_Curve;
		
	/// <summary>
	/// Initialize a new vector3 spline
	/// </summary>
	/// <param name='points'>
	/// Spline points
	/// </param>
	public SplineVector3(List<SplineVector3CP> points)
	{
		// Build the spline
		_Curve						= new HermitCurve();
		// Copies the list so later changes to the caller's list do not affect the spline.
		_CP							= new List<SplineVector3CP>(points.Count);
		for (int i = 0; i < points.Count; ++i)
		{
			_CP.Add(points[i]);
		}		
		// Needs at least two points; with one point this is zero and Evaluate divides by it.
		_IntervalCount				= _CP.Count - 1;
	}	
	
	/// <summary>
	/// Evaluate the specified position in the spline
	/// </summary>
	/// <param name='t'>
	/// distance (from 0-1) from start to end
	/// </param>
	public Vector3 Evaluate(float t)
	{
		// Converts 0-1 to from the first point to the last point		
		int		i1				= t < 1 ? (int)(t * _IntervalCount) : (int)(t * _IntervalCount) - 1;
		// At t=1 the segment index is stepped back to keep i2 inside the list, giving local t=1 on
		// the last interval.
		int		i2				= i1 + 1;						
		// Example with 4 points (3 intervals) and t=0.5: i1=1, t becomes (0.5-1/3)*3=0.5.
		t	-= (float)i1 / _IntervalCount;
		t	*= _IntervalCount;
		
		// Writes into the shared _Curve, so one instance must not be evaluated from several
		// threads at once.
		_Curve.V0				= _CP[i1].Position;
		_Curve.V1				= _CP[i2].Position;
		_Curve.T0				= _CP[i1].RightTangent;
		_Curve.T1				= _CP[i2].LeftTangent;
		
		return _Curve.Evaluate(t);
	}
	
	// For internal computation
	public Vector3 EvaluateOnInterval(float t, int interval)
	{
		int		i1				= interval;
		int		i2				= interval + 1;
		
		_Curve.V0				= _CP[i1].Position;
		_Curve.V1				= _CP[i2].Position;
		_Curve.T0				= _CP[i1].RightTangent;
		_Curve.T1				= _CP[i2].LeftTangent;
	
		return _Curve.Evaluate(t);
	}
	
	// For internal computation
	public float Length(int interval, int subDivision)
	{
		float	len				= 0;
		// subDivision must be positive; zero gives an infinite step.
		float	step			= 1f / subDivision;
		
		Vector3	prev			= EvaluateOnInterval(0, interval);		
		for (int sub = 1; sub <= subDivision; ++sub)
		{
			float	t			= sub * step;
			Vector3	cur			= EvaluateOnInterval(t, interval);
			// Chord-length approximation; it underestimates arc length and improves as subDivision
			// grows.
			len					+= (cur - prev).magnitude;
			prev				= cur;
		}
		
		return len;
	}
	
	// For internal computation
	public float EvaluateParameter(float t, out int interval)
	{
		// Same mapping as Evaluate, returning the local parameter and its interval instead of a
		// position.
		int	i1					= t < 1 ? (int)(t * _IntervalCount) : (int)(t * _IntervalCount) - 1;
		t						-= (float)i1 / _IntervalCount;
		t						*= _IntervalCount;
		interval				= i1;
		return t;
	}
	
	// For internal computation
	public int	IntervalCount	{ get { return _IntervalCount; } }
	/// <summary>
	/// Returns the internal list itself; edits change the spline but do not update IntervalCount.
	/// </summary>
	public List<SplineVector3CP> CP { get { return _CP; } }
}
