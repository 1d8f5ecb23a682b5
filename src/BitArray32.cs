/// <summary>
/// Packs 32 flags into one int, flag i being bit i of Data; the setter masks the index to 0–31.
/// </summary>
public struct BitArray32{
	private int _Data;

	public BitArray32(int data){
		_Data = data;
	}

	public bool this[int index]{
		get{ return (_Data & (1 << index)) != 0; }
		set{ 
			if(value == true) _Data |= (1 << (index & ((1 << 5) - 1)));
			else _Data &= ~(1 << (index & ((1 << 5) - 1)));
		}
	}

	public int Data{
		get{ return _Data; }
		set{ _Data = value; }
	}
}
