/// <summary>
/// Holds 96 flags in three BitArray32 parts: indices below 32 use the first, 32–63 the second less
/// 32, and 64 and above the third less 64; Data1 to Data3 expose each part's raw bits.
/// </summary>
public struct BitArray96{
	private BitArray32 _Data1;
	private BitArray32 _Data2;
	private BitArray32 _Data3;

	public bool this[int index]{
		get{ 
			if(index >= 64) return _Data3[index-64];
			if(index >= 32) return _Data2[index-32];
			return _Data1[index];
		}
		set{ 
			if(index >= 64) _Data3[index-64] = value;
			else if(index >= 32) _Data2[index-32] = value;
			else _Data1[index] = value;
		}
	}

	public int Data1{
		get{ return _Data1.Data; }
		set{ _Data1.Data = value; }
	}

	public int Data2{
		get{ return _Data2.Data; }
		set{ _Data2.Data = value; }
	}

	public int Data3{
		get{ return _Data3.Data; }
		set{ _Data3.Data = value; }
	}
}
