using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Represent XML file in memory
/// </summary>
public static class XML
{
	/// <summary>
	/// Get/set the default root directory for templates and xml files.
	/// Behavior is undefined if this variable has not been set
	/// </summary>
	public	static string	RootDirectory	= string.Empty;

	/// <summary>
	/// Save an object
	/// </summary>
	/// <param name='fileName'>
	/// File name relative to RootDirectory
	/// </param>
	/// <param name='obj'>
	/// Object to save
	/// </param>	
	public static void Save(string fileName, System.Object obj)
	{
		// RootDirectory is combined as-is, so an absolute fileName replaces it entirely and an
		// unset RootDirectory makes the path relative to the working directory.
		string		path			= Path.Combine(RootDirectory, fileName);
		FileStream	fileStream		= null;
		try
		{
			// File.Create truncates an existing file, so a failed serialization can leave a
			// partial file behind.
			fileStream				= File.Create(path);
			// Uses the runtime type, so a derived object is written with its own type rather than
			// the declared parameter type.
			XmlSerializer	s		= new XmlSerializer(obj.GetType());
			s.Serialize(fileStream, obj);
		}
		catch
		{
			// Rethrows unchanged; the finally block still closes the stream first.
			throw;
		}
		finally
		{
			if (fileStream != null)
			{
				fileStream.Close();
			}
		}	
	}

	/// <summary>
	/// Load a saved object
	/// </summary>
	/// <typeparam name='T'>
	/// Type
	/// </typeparam>
	/// <param name='fileName'>
	/// File name relative to RootDirectory
	/// </param>
	public static T Load<T>(string fileName)
	{
		string			path	= Path.Combine(RootDirectory, fileName);
		T				tmp		= default(T);
		XmlTextReader	reader	= null;
		try
		{
			reader				= new XmlTextReader(path);
			reader.Normalization= false;
			// A null resolver keeps external DTDs and entities from being fetched while reading.
			reader.XmlResolver	= null;
			XmlSerializer	s	= new XmlSerializer(typeof(T));
			tmp					= (T)s.Deserialize(reader);
		}
		catch
		{
			throw;
		}
		finally
		{
			if (reader != null)
			{
				reader.Close();
			}
		}
		
		// Only reached on success, so default(T) is never returned for a failed read.
		return tmp;
	}	
}
