/*
 * Stores arrays and Vector3 values in Unity PlayerPrefs as one string per key. Items are turned
 * into text and joined with '|' (strings use a chosen separator, newline by default), then split
 * and parsed back on read. Setters return false for an empty array or when PlayerPrefs.SetString
 * throws. Getters return an empty array, or a default-filled one, when the key is absent. Vector3
 * goes through the float array form.
 */
using UnityEngine;

public static class PlayerPrefsX {

	public static bool SetVector3 (string key, Vector3 vector) {
		return SetFloatArray(key, new float[]{vector.x, vector.y, vector.z});
	}
	
	public static Vector3 GetVector3 (string key) {
		float[] values = GetFloatArray(key);
		// A missing key or fewer than three stored numbers yields zero.
		if(values.Length < 3)return Vector3.zero;
		return new Vector3(values[0], values[1], values[2]);
	}
	
	public static bool SetBoolArray(string key, params bool[] boolArray){
		// An empty array returns false and leaves any earlier value under the key unchanged.
		if(boolArray.Length==0)
			return false;
		
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		// Every item but the last gets a trailing '|', so [true, false] is stored as "True|False".
		for(int i=0;i<boolArray.Length-1;i++)
			builder.Append(boolArray[i]).Append("|");
		builder.Append(boolArray[boolArray.Length-1]);
		
		try{
			PlayerPrefs.SetString(key, builder.ToString());
		}
		catch(System.Exception e){
			Debug.Log(e.ToString());
			return false;
		}
		return true;
	}
	
	public static bool[] GetBoolArray(string key){
		if(PlayerPrefs.HasKey(key)){
			// Each part must parse with Convert.ToBoolean, or the call throws.
			string[] values = PlayerPrefs.GetString(key).Split("|"[0]);
			bool[] ret = new bool[values.Length];
			for(int i=0;i<values.Length;i++){
				ret[i] = System.Convert.ToBoolean(values[i]);
			}
			return ret;
		}
		return new bool[0];
	}
	
	public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize){
		if(PlayerPrefs.HasKey(key)){
			return GetBoolArray(key);	
		}
		
		// Only an absent key gives defaultSize copies of defaultValue; any stored value, even a
		// shorter one, is returned instead.
		bool[] ret = new bool[defaultSize];
		for(int i=0; i<defaultSize; i++){
			ret[i] = defaultValue;
		}
		return ret;
	}
	
	public static bool SetIntArray(string key, params int[] intArray){
		if(intArray.Length==0)
			return false;
		
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		for(int i=0;i<intArray.Length-1;i++)
			builder.Append(intArray[i]).Append("|");
		builder.Append(intArray[intArray.Length-1]);
		
		try{
			PlayerPrefs.SetString(key, builder.ToString());
		}
		catch(System.Exception e){
			Debug.Log(e.ToString());
			return false;
		}
		return true;
	}

	
	public static int[] GetIntArray(string key){
		if(PlayerPrefs.HasKey(key)){
			string[] values = PlayerPrefs.GetString(key).Split("|"[0]);
			int[] ret = new int[values.Length];
			for(int i=0;i<values.Length;i++){
				ret[i] = System.Convert.ToInt32(values[i]);
			}
			return ret;
		}
		return new int[0];
	}
	
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize){
		if(PlayerPrefs.HasKey(key)){
			return GetIntArray(key);	
		}
		
		int[] ret = new int[defaultSize];
		for(int i=0; i<defaultSize; i++){
			ret[i] = defaultValue;
		}
		return ret;
	}
	
	public static bool SetFloatArray(string key, params float[] floatArray){
		if(floatArray.Length==0)
			return false;
		
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		for(int i=0;i<floatArray.Length-1;i++)
			builder.Append(floatArray[i]).Append("|");
		builder.Append(floatArray[floatArray.Length-1]);
		
		try{
			PlayerPrefs.SetString(key, builder.ToString());
		}
		catch(System.Exception e){
			Debug.Log(e.ToString());
			return false;
		}
		return true;
	}
	

	public static float[] GetFloatArray(string key){
		if(PlayerPrefs.HasKey(key)){
			string[] values = PlayerPrefs.GetString(key).Split("|"[0]);
			float[] ret = new float[values.Length];
			for(int i=0;i<values.Length;i++){
				// Floats are written and parsed with the current culture's number format.
				ret[i] = System.Convert.ToSingle(values[i]);
			}
			return ret;
		}
		return new float[0];
	}
	
	public static float[] GetFloatArray(string key, float defaultValue, int defaultSize){
		if(PlayerPrefs.HasKey(key)){
			return GetFloatArray(key);	
		}
		
		float[] ret = new float[defaultSize];
		for(int i=0; i<defaultSize; i++){
			ret[i] = defaultValue;
		}
		return ret;
	}
	
	public static bool SetStringArray(string key, char separator, params string[] stringArray){
		if(stringArray.Length==0)
			return false;
		
		try{
			// Items containing the separator read back split into more items.
			PlayerPrefs.SetString(key, string.Join(separator.ToString(), stringArray));
		}
		catch(System.Exception e){
			Debug.Log(e.ToString());
			return false;
		}
		return true;
	}
	
	public static bool SetStringArray(string key, params string[] stringArray){
		// Newline is the default separator, matched by the GetStringArray overloads that take
		// none.
		if(!SetStringArray(key, "\n"[0], stringArray)){
			return false;
		}
		return true;
	}
	

	public static string[] GetStringArray(string key, char separator){
		if(PlayerPrefs.HasKey(key)){
			// The char must match the separator used when storing.
			return PlayerPrefs.GetString(key).Split(separator);
		}
		return new string[0];
	}
	
	public static string[] GetStringArray(string key){
		if(PlayerPrefs.HasKey(key)){
			return PlayerPrefs.GetString(key).Split("\n"[0]);
		}
		return new string[0];
	}
	
	public static string[] GetStringArray(string key, char separator, string defaultValue, int defaultSize){
		if(PlayerPrefs.HasKey(key)){
			return PlayerPrefs.GetString(key).Split(separator);
		}
		
		string[] ret = new string[defaultSize];
		for(int i=0; i<defaultSize; i++){
			ret[i] = defaultValue;
		}
		return ret;
	}
	
	public static string[] GetStringArray(string key, string defaultValue, int defaultSize){
		return GetStringArray(key, "\n"[0], defaultValue, defaultSize);
	}
}
