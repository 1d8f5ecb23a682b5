using UnityEngine;
using Xunit;

public class GeometryTests{
	private AABB_2D _Box = new AABB_2D(0, 0, 10, 10);

	[Fact]
	public void SegmentAgainstBox(){
		float t;
		Assert.True(_Box.Intersect(new Ray2(new Vector2(-5, 5), new Vector2(10, 0)), out t));
		Assert.Equal(0.5f, t);
	}

	[Fact]
	public void SegmentRejectStartInsideAndSides(){
		float t;
		// Both ends beyond the max y side.
		Assert.False(_Box.Intersect(new Ray2(new Vector2(-5, 11), new Vector2(20, 5)), out t));
		// Start inside.
		Assert.True(_Box.Intersect(new Ray2(new Vector2(5, 5), new Vector2(20, 0)), out t));
		Assert.Equal(0f, t);
		// Through from the right: the max x side comes first.
		Assert.True(_Box.Intersect(new Ray2(new Vector2(20, 5), new Vector2(-25, 0)), out t));
		Assert.Equal(0.4f, t);
		// Crosses the min x and max y lines beside the corner, outside the box.
		Assert.False(_Box.Intersect(new Ray2(new Vector2(-2, 9), new Vector2(4, 4)), out t));
		// Min y side, from below; no x crossing on a vertical segment.
		Assert.True(_Box.Intersect(new Ray2(new Vector2(5, -10), new Vector2(0, 20)), out t));
		Assert.Equal(0.5f, t);
		// Max y side, from above.
		Assert.True(_Box.Intersect(new Ray2(new Vector2(5, 20), new Vector2(0, -15)), out t));
		Assert.Equal(10f / 15, t);
	}

	[Fact]
	public void BoxAgainstBox(){
		Assert.True(_Box.Intersect(new AABB_2D(5, 5, 15, 15)));
		Assert.True(_Box.Intersect(new AABB_2D(10, 0, 20, 10)));
		Assert.False(_Box.Intersect(new AABB_2D(11, 5, 15, 8)));
		Assert.False(_Box.Intersect(new AABB_2D(5, -8, 8, -1)));
	}

	[Fact]
	public void CrossingInnerHit(){
		CrossResultRec rec = LineIntersection.Crossing(new Vector2(0, 0), new Vector2(4, 0), new Vector2(1, -1), new Vector2(1, 1));
		Assert.Equal(CrossType.InBounds, rec.Type);
		Assert.Equal(1f, rec.Pt.x);
		Assert.Equal(0f, rec.Pt.y);
	}

	[Fact]
	public void CrossingOutcomes(){
		Vector2 a = new Vector2(0, 0);
		Vector2 b = new Vector2(4, 0);
		Assert.Equal(CrossType.Parallel, LineIntersection.Crossing(a, b, new Vector2(0, 1), new Vector2(4, 1)).Type);
		Assert.Equal(CrossType.SameLine, LineIntersection.Crossing(a, b, new Vector2(2, 0), new Vector2(6, 0)).Type);
		// On one line but only touching at an end.
		Assert.Equal(CrossType.OutBounds, LineIntersection.Crossing(a, b, new Vector2(4, 0), new Vector2(6, 0)).Type);
		// A vertical pair on one line is compared on y.
		Assert.Equal(CrossType.OutBounds, LineIntersection.Crossing(new Vector2(0, 0), new Vector2(0, 2), new Vector2(0, 3), new Vector2(0, 5)).Type);
		// Lines cross beyond the second segment; Pt still lies on the first segment's line.
		CrossResultRec rec = LineIntersection.Crossing(a, b, new Vector2(3, 1), new Vector2(3, 2));
		Assert.Equal(CrossType.OutBounds, rec.Type);
		Assert.Equal(3f, rec.Pt.x);
		// The second segment starts on the first.
		rec = LineIntersection.Crossing(a, b, new Vector2(2, 0), new Vector2(2, 3));
		Assert.Equal(CrossType.OnBounds, rec.Type);
		Assert.Equal(2f, rec.Pt.x);
	}
}
