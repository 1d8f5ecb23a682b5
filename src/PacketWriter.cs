/*
 * BinaryWriter over its own expandable MemoryStream; Clear empties and rewinds it for reuse, and
 * ByteArray is the internal buffer, of which only the first Length bytes are written data.
 */
using System.IO;

public class PacketWriter : BinaryWriter{
	public PacketWriter():this(0){}
	public PacketWriter(int capacity):base(new MemoryStream(capacity)){}

	public void Clear(){
		MemoryStream ms = (MemoryStream)BaseStream;
		ms.SetLength(0);
		ms.Position = 0;
	}

	public byte[] ByteArray{
		get{ return ((MemoryStream)BaseStream).GetBuffer(); }
	}

	public int Length{
		get{ return (int)BaseStream.Length; }
	}

	public int Position{
		get{ return (int)BaseStream.Position; }
		set{ BaseStream.Position = value; }
	}
}
