using UnityEngine;

public static class MathUtils{
	public static int RoundToInt(float f){
		int i = (int)f;
		// Rounds half up for positive input: 2.5 gives 3, 2.49 gives 2.
		if(f-i >= 0.5f) i++;
		return i;
	}
}
