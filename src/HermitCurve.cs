using UnityEngine;


/// <summary>
/// Hermit curve structure, represents an interpolated curve from V0 to V1
/// </summary>
internal struct HermitCurve
{
	public	Vector3	V0;
	public	Vector3	V1;	
	public	Vector3	T0;
	public	Vector3	T1;
		
	public HermitCurve(Vector3 v0, Vector3 v1, Vector3 t0, Vector3 t1)
	{
		V0				= v0;
		V1				= v1;
		T0				= t0;
		T1				= t1;
	}
	
	/// <summary>
	/// Interpolate between V0 and V1
	/// </summary>
	/// <returns>
	/// The resulted Vector3
	/// </returns>
	/// <param name='t'>
	/// Time 0-1
	/// </param>
	public Vector3 Evaluate(float t)
	{
		float	t2			= t * t;
		float	t3			= t2 * t;
		
		// Cubic Hermite basis; at t=0 only h00 is 1 and at t=1 only h01 is 1, so the curve passes
		// exactly through V0 and V1.
		float	h00			=  2 * t3 - 3 * t2 + 1;
		float	h10			=  t3 - 2 * t2 + t;
		float	h01			= -2 * t3 + 3 * t2;
		// Tangents are not scaled by interval length, so their magnitude directly shapes the bend.
		float	h11			=  t3 - t2;

		// Result position
		return h00 * V0 + h10 * T0 + h01 * V1 + h11 * T1;
	}
	
}
