/*
 * BinaryReader over its own expandable MemoryStream; Resize sets the stream length and rewinds to
 * 0, and ByteArray is the stream's internal buffer, which can be longer than Length.
 */
using System.IO;

public class PacketReader : BinaryReader{
	public PacketReader():this(0){}
	public PacketReader(int capacity):base(new MemoryStream(capacity)){}

	public void Resize(int size){
		MemoryStream ms = (MemoryStream)BaseStream;
		ms.SetLength(size);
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
