/*
 * Unit tests for the bit-array types, the packet writer and reader, PlayerPrefsX arrays and
 * vectors, and XML save and load. The PlayerPrefs stub is one static store for the whole test run,
 * so each test uses its own key names.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SavedRecord{
	public string Name;
	public int Score;
	public float[] Times;
}

public class DataTests{
	[Fact]
	public void BitFlags(){
		BitArray32 bits = new BitArray32();
		bits[3] = true;
		bits[31] = true;
		Assert.True(bits[3]);
		Assert.False(bits[2]);
		// Bit 31 is the sign bit, so bits 31 and 3 together read as 0x80000000 | 8.
		Assert.Equal(unchecked((int)0x80000008), bits.Data);
		bits[3] = false;
		Assert.Equal(int.MinValue, bits.Data);

		BitArray96 flags = new BitArray96();
		flags[0] = true;
		flags[40] = true;
		flags[70] = true;
		// Indices map onto three 32-bit words: 40 is bit 8 of Data2 (40 - 32), and 70 is bit 6 of
		// Data3 (70 - 64).
		Assert.Equal(1, flags.Data1);
		Assert.Equal(1 << 8, flags.Data2);
		Assert.Equal(1 << 6, flags.Data3);
		// Setting a word replaces all 32 bits, so bit 40 drops and bit 33 appears.
		flags.Data2 = 1 << 1;
		Assert.True(flags[33]);
		Assert.False(flags[40]);
	}

	[Fact]
	public void PacketRoundTrip(){
		PacketWriter writer = new PacketWriter();
		writer.Write(42);
		// Clear drops the 42, so the packet starts with 7.
		writer.Clear();
		writer.Write(7);
		writer.Write(-1.5f);
		writer.Write("hello");
		// Four bytes each for the int and the float, and six for the five-character string.
		Assert.Equal(4 + 4 + 6, writer.Length);

		PacketReader reader = new PacketReader();
		reader.Resize(writer.Length);
		Array.Copy(writer.ByteArray, reader.ByteArray, writer.Length);
		Assert.Equal(7, reader.ReadInt32());
		Assert.Equal(-1.5f, reader.ReadSingle());
		Assert.Equal("hello", reader.ReadString());
		Assert.Equal(reader.Length, reader.Position);
	}

	[Fact]
	public void PlayerPrefsArraysRoundTrip(){
		Assert.True(PlayerPrefsX.SetBoolArray("data.bools", true, false, true));
		Assert.Equal(new bool[]{true, false, true}, PlayerPrefsX.GetBoolArray("data.bools"));
		Assert.True(PlayerPrefsX.SetIntArray("data.ints", 3, -7, 100));
		Assert.Equal(new int[]{3, -7, 100}, PlayerPrefsX.GetIntArray("data.ints", 0, 5));
		Assert.True(PlayerPrefsX.SetFloatArray("data.floats", 0.1f, -2.5f));
		Assert.Equal(new float[]{0.1f, -2.5f}, PlayerPrefsX.GetFloatArray("data.floats"));
		// Values holding a space and a pipe check that such characters inside a value survive the
		// round trip.
		Assert.True(PlayerPrefsX.SetStringArray("data.strings", "a b", "c|d"));
		Assert.Equal(new string[]{"a b", "c|d"}, PlayerPrefsX.GetStringArray("data.strings"));
		Assert.True(PlayerPrefsX.SetStringArray("data.csv", ',', "x", "y"));
		Assert.Equal(new string[]{"x", "y"}, PlayerPrefsX.GetStringArray("data.csv", ',', "", 4));
		Assert.True(PlayerPrefsX.SetVector3("data.vector", new Vector3(1, -2, 3.5f)));
		Vector3 v = PlayerPrefsX.GetVector3("data.vector");
		Assert.Equal(new float[]{1, -2, 3.5f}, new float[]{v.x, v.y, v.z});
	}

	[Fact]
	public void PlayerPrefsDefaultsAndEmptyArrays(){
		// An absent key gives an empty array, or one filled with the given default when a size is
		// passed.
		Assert.Empty(PlayerPrefsX.GetIntArray("absent.ints"));
		Assert.Equal(new bool[]{true, true}, PlayerPrefsX.GetBoolArray("absent.bools", true, 2));
		Assert.Equal(new float[]{0.5f}, PlayerPrefsX.GetFloatArray("absent.floats", 0.5f, 1));
		Assert.Equal(new string[]{"-", "-"}, PlayerPrefsX.GetStringArray("absent.strings", "-", 2));
		Assert.Equal(0f, PlayerPrefsX.GetVector3("absent.vector").magnitude);

		PlayerPrefsX.SetIntArray("empty.ints", 1, 2);
		// An empty array is refused with false and leaves the earlier value in place.
		Assert.False(PlayerPrefsX.SetIntArray("empty.ints"));
		Assert.False(PlayerPrefsX.SetBoolArray("empty.bools"));
		Assert.False(PlayerPrefsX.SetFloatArray("empty.floats"));
		Assert.False(PlayerPrefsX.SetStringArray("empty.strings"));
		Assert.Equal(new int[]{1, 2}, PlayerPrefsX.GetIntArray("empty.ints"));
		Assert.Empty(PlayerPrefsX.GetBoolArray("empty.bools"));
	}

	[Fact]
	public void XmlSaveAndLoad(){
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(dir);
		XML.RootDirectory = dir;
		XML.Save("record.xml", new SavedRecord{ Name = "Ann", Score = 12, Times = new float[]{1.5f, 2} });
		SavedRecord loaded = XML.Load<SavedRecord>("record.xml");
		// The directory is deleted before the asserts, so a failed assert leaves no directory
		// behind.
		Directory.Delete(dir, true);

		Assert.Equal("Ann", loaded.Name);
		Assert.Equal(12, loaded.Score);
		Assert.Equal(new float[]{1.5f, 2}, loaded.Times);
	}
}
