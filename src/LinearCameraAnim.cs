/*
 * Moves a camera with accelerate, cruise and decelerate motion while turning it from its rotation
 * at Start toward a rotation looking from the end camera position at the end target position.
 * Start configures one LinearVector3Anim for the camera and one for the target point, each with
 * its own delay. Update, given the frame time, advances each motion once its delay runs out and
 * writes the camera pose. While Enabled is false, Start snaps to the end pose and Update does
 * nothing.
 */
using UnityEngine;

// Linear acceleration, deacceleration animation of camera and target position
public class LinearCameraAnim{
	// PrivateFields
	private bool			_Enabled;
	private Camera 			_Camera;
	private Transform		_CameraTransform;

	private float			_AnimCameraDelay;
	private LinearVector3Anim	_AnimCamera;
	private float			_TimerCamera;
	
	private Quaternion		_StartQuat;
	private Quaternion		_EndQuat;
	
	private float			_AnimTargetDelay;
	private LinearVector3Anim	_AnimTarget;
	private float			_TimerTarget;

	// ctor
	public LinearCameraAnim(Camera camera){
		_Camera = camera;
		_CameraTransform = _Camera.transform;
		_AnimCamera = new LinearVector3Anim();
		_AnimTarget = new LinearVector3Anim();
	}

	// Public methods

	public void OnDrawGizmos(){
		Gizmos.color = Color.yellow;
		Gizmos.DrawWireCube(_AnimCamera.Position, new Vector3(0.05f, 0.05f, 0.05f));
		Gizmos.DrawWireCube(_AnimTarget.Position, new Vector3(0.05f, 0.05f, 0.05f));
	}

	public void Start(float accelCamera, float deaccelCamera, float maxVelocityCamera, Vector3 startCameraPos, Vector3 endCameraPos, float cameraDelay, 
					  float accelTarget, float deaccelTarget, float maxVelocityTarget, Vector3 startTargetPos, Vector3 endTargetPos, float targetDelay){
		_AnimCamera.Start(accelCamera, deaccelCamera, maxVelocityCamera, startCameraPos, endCameraPos);
		_AnimCameraDelay = cameraDelay;

		_AnimTarget.Start(accelTarget, deaccelTarget, maxVelocityTarget, startTargetPos, endTargetPos);
		_AnimTargetDelay = targetDelay;
		
		_StartQuat = _CameraTransform.rotation;
		
		Vector3 lookDir = endTargetPos-endCameraPos;
		Vector3 up = Vector3.up;
		// A view straight up or down has no usable up vector, so -forward is used as the up hint
		// there.
		if(Mathf.Abs(lookDir.x) <= float.Epsilon && Mathf.Abs(lookDir.z) <= float.Epsilon){
			up = -Vector3.forward;
		}
		_EndQuat = Quaternion.LookRotation(lookDir, up);
		
		// The motions are still started here, but Update ignores them while disabled.
		if(_Enabled == false){
			_CameraTransform.position = endCameraPos;
			_CameraTransform.rotation = _EndQuat;
		}
	}


	public void Update(float deltaTime){
		if(!IsAnimating)return;

		// The delay keeps shrinking past zero; only its sign is tested.
		_AnimCameraDelay -= deltaTime;
		if(_AnimCameraDelay <= 0){
			_AnimCamera.Update(deltaTime);
		}

		_AnimTargetDelay -= deltaTime;
		if(_AnimTargetDelay <= 0){
			_AnimTarget.Update(deltaTime);
		}
		
		_CameraTransform.position = _AnimCamera.Position;
		// Rotation follows the camera motion's progress T from 0 to 1, so it completes when the
		// camera arrives; the target motion only feeds IsAnimating and the gizmo.
		_CameraTransform.rotation = Quaternion.Slerp(_StartQuat, _EndQuat, _AnimCamera.T);
		
	}
	
	// Properties

	public bool IsAnimating{
		get{ return _Enabled && (_AnimCamera.IsAnimating || _AnimTarget.IsAnimating); }
	}
	
	public Transform CameraTransform{
		get{ return _CameraTransform; }
	}
	
	public bool Enabled{
		get{ return _Enabled; }
		set{ _Enabled = value; }
	}
}
