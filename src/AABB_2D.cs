using UnityEngine;

public struct AABB_2D{
	// Public Fields
	public Vector2 Min;
	public Vector2 Max;

	// Constructors
	public AABB_2D(Vector2 min, Vector2 max){
		Min = min;
		Max = max;
	}

	public AABB_2D(float minX, float minY, float maxX, float maxY){
		Min.x = minX;
		Min.y = minY;
		Max.x = maxX;
		Max.y = maxY;
	}

	// Public Methods

	/// <summary>
	/// Touching edges count as overlap, as the segment test below treats its bounds as inclusive.
	/// </summary>
	public bool Intersect(AABB_2D box){
		return Min.x <= box.Max.x && box.Min.x <= Max.x && 
		       Min.y <= box.Max.y && box.Min.y <= Max.y;
	}

	/// <summary>
	/// Treats the ray as the segment from Position to Position + Direction, so t is a fraction of
	/// Direction.
	/// </summary>
	public bool Intersect(Ray2 ray, out float t){
		t = 0;
		
		Vector2 startPt = ray.Position;
		Vector2 endPt = ray.Position + ray.Direction;
		
		// Reject when both segment ends lie beyond the same side of the box.
		if(startPt.x < this.Min.x && endPt.x < this.Min.x || 
		   startPt.x > this.Max.x && endPt.x > this.Max.x || 
		   startPt.y < this.Min.y && endPt.y < this.Min.y || 
		   startPt.y > this.Max.y && endPt.y > this.Max.y){
			return false;
		}
		
		// A start point inside the box counts as a hit at t = 0.
		if(startPt.x >= this.Min.x && startPt.x <= this.Max.x && 
		   startPt.y >= this.Min.y && startPt.y <= this.Max.y ){
			t = 0;
			return true;
		}

		// Only crossings with t in [0, 1] lie on the segment, and only the sides facing the start
		// can be reached first; the crossing point must lie on that side. Tries x, then y.
		if(ray.Direction.x != 0){
			t = ((ray.Direction.x > 0 ? Min.x : Max.x)-startPt.x)/ray.Direction.x;
			float y = startPt.y + ray.Direction.y*t;
			if(0<=t && t <= 1 && Min.y <= y && y <= Max.y){
				return true;
			}
		}

		if(ray.Direction.y != 0){
			t = ((ray.Direction.y > 0 ? Min.y : Max.y)-startPt.y)/ray.Direction.y;
			float x = startPt.x + ray.Direction.x*t;
			if(0<=t && t <= 1 && Min.x <= x && x <= Max.x){
				return true;
			}
		}

		return false;
	}
}
