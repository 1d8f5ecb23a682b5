using UnityEngine;

/// <summary>
/// Direction is not normalised; AABB_2D uses its length as the end of the segment.
/// </summary>
public struct Ray2{
    public Vector2 Position;
    public Vector2 Direction;

    public Ray2(Vector2 position, Vector2 direction){
        Position = position;
        Direction = direction;
    }
}
