/*
 * Drives a LinearCameraAnim as a game loop would: one Start, then fixed 1/60 s Updates until
 * IsAnimating turns false, then prints the gizmos, end position and summed time.
 */
using System;
using UnityEngine;

// Moves a camera as a game's script would: Start once, then Update once a frame until it stops.
public static class Program{
	public static void Main(){
		Camera camera = new Camera();
		LinearCameraAnim anim = new LinearCameraAnim(camera);
		// Left disabled, Start would jump straight to the end pose and the loop would not run.
		anim.Enabled = true;

		Vector3 endCamera = new Vector3(4, 3, -10);
		Vector3 endTarget = new Vector3(0, 0, 5);
		anim.Start(2, 2, 3, camera.transform.position, endCamera, 0,
				   2, 2, 3, new Vector3(0, 0, 1), endTarget, 0.5f);
		Console.WriteLine("End position given: " + Format(endCamera));

		float frame = 1f / 60;
		float time = 0;
		while(anim.IsAnimating){
			anim.Update(frame);
			time += frame;
		}
		anim.OnDrawGizmos();

		Console.WriteLine("Camera end position: " + Format(camera.transform.position));
		Console.WriteLine("Move took " + CommonUtils.ConvertTimeToString(time));
	}

	private static string Format(Vector3 v){
		return "(" + v.x.ToString("0.###") + ", " + v.y.ToString("0.###") + ", " + v.z.ToString("0.###") + ")";
	}
}
