using UnityEngine;

/// <summary>
/// Delegate used to load assets
/// </summary>
public delegate Object	LoadAssetDelegate(string path, System.Type type);

/// <summary>
/// Delegate used to load assets
/// </summary>
public delegate Object	AssetLoaderDelegate(string path, System.Type type);

/// <summary>
/// Delegate used to convert a guid to a path
/// </summary>
public delegate string PathFromGUIDDelegate(string path);

/// <summary>
/// Delegate used to convert an asset to a path
/// </summary>
public delegate string GetAssetPathDelegate(Object asset);

/// <summary>
/// Delegate used to convert a path to a guid
/// </summary>
public delegate string GUIDFromPathDelegate(string guid);

/// <summary>
/// Control flags for CopyTo methods
/// </summary>
public enum ControlCopyFlags
{
	/// <summary>
	/// Single-bit values so flags can be combined with bitwise OR.
	/// </summary>
	Appearance		= 0x01,
	Sound			= 0x02,
	Text			= 0x04,
	Data			= 0x08,
	State			= 0x10,
	Transitions		= 0x20,
	Invocation		= 0x40,
	Settings		= 0x80,
	/// <summary>
	/// All sets 16 bits, covering the eight defined flags plus unused high bits.
	/// </summary>
	All				= 0xffff,
}

public interface ISpriteAggregator
{
    Texture2D[]		SourceTextures	{ get; }
	CSpriteFrame[]	SpriteFrames	{ get; }
	/// <summary>
	/// Delegates are passed in so aggregation does not depend on a fixed asset loading method.
	/// </summary>
	void Aggregate(PathFromGUIDDelegate guid2Path, LoadAssetDelegate load, GUIDFromPathDelegate path2Guid);
}
