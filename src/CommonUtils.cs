/*
 * Formats seconds as minutes:seconds, dropping fractions and zero-padding seconds, so 125.7 gives
 * "2:05".
 */
using UnityEngine;

public static class CommonUtils{
	public static string ConvertTimeToString(float time){
		string strM = ((int)time/60).ToString();
		string strS = ((int)time%60).ToString();
		
		if(strS.Length == 1){
			strS = "0"+strS;
		}

		return strM+":"+strS;
	}
}
