using UnityEngine;

public static class MathUtils{
	public static int RoundToInt(float f){
		int i = (int)Mathf.Floor(f);
		// Rounds half up: 2.5 gives 3, 2.49 gives 2, -2.7 gives -3, -2.5 gives -2.
		if(f-i >= 0.5f) i++;
		return i;
	}
}
