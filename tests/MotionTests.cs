/*
 * Unit tests for time text, rounding, the Smoother average, key-frame values, the three-point
 * spline and the eased point, vector and camera animations. Run steps at the fixed Frame until
 * IsAnimating clears, so timings are checked only to one decimal place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class MotionTests{
	private const float Frame = 0.01f;

	[Fact]
	public void TimeAsText(){
		// 125.9 s gives 2 minutes and 5 seconds with the fraction dropped; 3660 s stays 61
		// minutes, with no hour field.
		Assert.Equal("2:05", CommonUtils.ConvertTimeToString(125.9f));
		Assert.Equal("61:00", CommonUtils.ConvertTimeToString(3660));
	}

	[Fact]
	public void Rounding(){
		Assert.Equal(3, MathUtils.RoundToInt(2.5f));
		Assert.Equal(2, MathUtils.RoundToInt(2.49f));
		Assert.Equal(-3, MathUtils.RoundToInt(-2.7f));
	}

	[Fact]
	public void MovingAverage(){
		Smoother smoother = new Smoother(2);
		smoother.Add(4);
		// With size 2, a single value of 4 averages to 2, so the unfilled slot counts as zero.
		Assert.Equal(2f, smoother.Value);
		smoother.Add(6);
		smoother.Add(10);
		// Only the last two values, 6 and 10, remain, giving 8.
		Assert.Equal(8f, smoother.Value);
		smoother.Clear();
		smoother.Add(2);
		Assert.Equal(1f, smoother.Value);
	}

	[Fact]
	public void KeyFrameValues(){
		ValueKeyInterpolator keys = new ValueKeyInterpolator(new ValueKey[]{
			new ValueKey(0, 0), new ValueKey(1, 10), new ValueKey(3, 0)});
		Assert.Equal(3f, keys.TimeLength);
		Assert.Equal(5f, keys.GetNextValue(0.5f));
		// Time 2 is halfway between the keys at 1 and 3, so the value falls from 10 to 5.
		Assert.Equal(5f, keys.GetNextValue(2));
		// Past the last key the last value holds.
		Assert.Equal(0f, keys.GetNextValue(4));
		keys.Reset();
		// After Reset, time 0.2 on the first key span gives 0.2 × 10 = 2.
		Assert.Equal(2f, keys.GetNextValue(0.2f));
	}

	[Fact]
	public void Spline(){
		List<SplineVector3CP> points = new List<SplineVector3CP>();
		for(int i = 0; i < 3; i++){
			SplineVector3CP cp = new SplineVector3CP();
			cp.Position = new Vector3(i * 2, i == 1 ? 2 : 0, 0);
			points.Add(cp);
		}
		// Points (0,0,0), (2,2,0) and (4,0,0) make two intervals, so a parameter of 0.5 lands on
		// the middle point.
		SplineVector3 spline = new SplineVector3(points);

		Assert.Equal(0f, spline.Evaluate(0).x);
		Assert.Equal(2f, spline.Evaluate(0.5f).y);
		Assert.Equal(4f, spline.Evaluate(1).x);
		// Zero tangents: the middle of the first interval is halfway between its points.
		Vector3 quarter = spline.Evaluate(0.25f);
		Assert.Equal(1f, quarter.x, 5);
		Assert.Equal(1f, quarter.y, 5);
		// A global parameter of 0.25 is local 0.5 on interval 0.
		Assert.Equal(quarter.y, spline.EvaluateOnInterval(0.5f, 0).y);

		int interval;
		Assert.Equal(0.5f, spline.EvaluateParameter(0.75f, out interval), 5);
		Assert.Equal(1, interval);
		Assert.Equal(1f, spline.EvaluateParameter(1, out interval), 5);
		Assert.Equal(1, interval);
		// sqrt(8) is the straight distance from (0,0) to (2,2), which the first interval follows
		// with zero tangents.
		Assert.Equal((float)Math.Sqrt(8), spline.Length(0, 16), 4);
	}

	// Steps the animation a frame at a time and gives the time it ran.
	private static float Run(LinearPointAnim anim){
		float time = 0;
		while(anim.IsAnimating){
			anim.Update(Frame);
			time += Frame;
		}
		return time;
	}

	[Fact]
	public void EasedMotionCruises(){
		LinearPointAnim anim = new LinearPointAnim();
		anim.Start(2, 2, 2, 10);
		anim.Update(2);
		// One second accelerating, one at full speed.
		Assert.Equal(3f, anim.Position, 4);
		// Accelerating and braking take 1 s and 1 unit each; the other 8 units at speed 2 take 4
		// s, 6 s in all.
		Assert.Equal(6f, 2 + Run(anim), 1);
		Assert.Equal(10f, anim.Position, 4);
		Assert.Equal(1f, anim.T);
		Assert.False(anim.IsAnimating);
	}

	[Fact]
	public void EasedMotionTooShortToReachFullSpeed(){
		LinearPointAnim anim = new LinearPointAnim();
		// Reaching speed 10 at acceleration 2 needs 25 units, so each half of the 1 unit, 0.5 = ½
		// · 2 · t², gives t = sqrt(0.5).
		anim.Start(2, 2, 10, 1);
		// Accelerates for sqrt(0.5) seconds, then brakes for as long.
		Assert.Equal(2 * Math.Sqrt(0.5), Run(anim), 1);
		Assert.Equal(1f, anim.Position, 4);
		// No distance at all ends at once with T at 1.
		anim.Start(2, 2, 10, 0);
		anim.Update(Frame);
		Assert.Equal(1f, anim.T);
	}

	[Fact]
	public void EasedVectorMotion(){
		LinearVector3Anim anim = new LinearVector3Anim();
		// The path (0, 4, -3) is 5 units long.
		anim.Start(4, 4, 3, new Vector3(1, 2, 3), new Vector3(1, 6, 0));
		while(anim.IsAnimating){
			anim.Update(Frame);
		}
		Assert.Equal(1f, anim.Position.x, 4);
		Assert.Equal(6f, anim.Position.y, 4);
		Assert.Equal(0f, anim.Position.z, 4);
		Assert.Equal(1f, anim.T);
	}

	[Fact]
	public void CameraMovesAndLooksAtTarget(){
		Camera camera = new Camera();
		LinearCameraAnim anim = new LinearCameraAnim(camera);
		anim.Enabled = true;
		anim.Start(2, 2, 2, Vector3.zero, new Vector3(0, 0, 4), 0,
				   2, 2, 2, new Vector3(0, 0, 5), new Vector3(5, 0, 4), 0.1f);
		Assert.Equal(0f, camera.transform.position.z);
		while(anim.IsAnimating){
			anim.Update(Frame);
		}
		// The final camera at (0, 0, 4) looks at (5, 0, 4), along +x.
		Assert.Equal(4f, camera.transform.position.z, 4);
		// Looking along +x is a quarter turn about y.
		Quaternion q = camera.transform.rotation;
		Assert.Equal(Math.Sqrt(0.5), Math.Abs(q.y), 4);
		Assert.Equal(q.y, q.w, 4);
		Assert.Equal(0f, q.x, 4);

		TextWriter console = Console.Out;
		StringWriter drawn = new StringWriter();
		// Console output is captured while the gizmos draw and restored before the assert; two
		// cubes give two lines.
		Console.SetOut(drawn);
		anim.OnDrawGizmos();
		Console.SetOut(console);
		Assert.Equal(2, drawn.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
	}

	[Fact]
	public void DisabledCameraJumpsToEndPose(){
		Camera camera = new Camera();
		LinearCameraAnim anim = new LinearCameraAnim(camera);
		anim.Start(2, 2, 2, Vector3.zero, new Vector3(0, 5, 0), 0,
				   2, 2, 2, Vector3.zero, Vector3.zero, 0);
		// Not enabled, so Start places the camera at its end pose at once.
		Assert.Equal(5f, camera.transform.position.y);
		// Looking straight down with -z as up: a half turn about (0, 1, -1).
		Quaternion q = camera.transform.rotation;
		Assert.Equal(Math.Sqrt(0.5), Math.Abs(q.y), 4);
		Assert.Equal(-q.y, q.z, 4);
		Assert.Equal(0f, q.w, 4);
		Assert.False(anim.IsAnimating);
	}
}
