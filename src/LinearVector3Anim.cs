/*
 * Moves a Vector3 along the straight line from a start to an end point by running a
 * LinearPointAnim over the distance and scaling the unit direction by its scalar Position. A zero
 * distance leaves the direction zero, so Update places Position at the start.
 */
using UnityEngine;

public class LinearVector3Anim{
	// Public fields
	public Vector3 	Position;
	
	// Private fields
	private Vector3 		_Start;
	
	private LinearPointAnim 	_BaseAnim;
	private Vector3 		_Direction;
	
	// Ctor
	public LinearVector3Anim(){
		_BaseAnim = new LinearPointAnim();
	}
	
	// Public methods
	public void Start(float accel, float deaccel, float maxVelocity, Vector3 startPos, Vector3 endPos){
		_Start = startPos;
		_Direction = endPos-startPos;
		float len = _Direction.magnitude;
		if(len != 0){
			_Direction /= len;
		}
		else{
			_Direction = Vector3.zero;
		}
		
		_BaseAnim.Start(accel, deaccel, maxVelocity, len);
	}
	
	public void Update(float deltaTime){
		if(!IsAnimating)return;

		_BaseAnim.Update(deltaTime);
		
		Position = _Start + _Direction * _BaseAnim.Position;

	}
	
	// Properties
	public bool IsAnimating{
		get{ return _BaseAnim.IsAnimating; }
	}
	
	public float T{
		get{ return _BaseAnim.T; }
	}
}
