/*
 * Holds a four-part Major.Minor.Build.Revision number, taken from either a dotted string or a .NET
 * assembly-qualified name, and gives it value equality, ordering operators and custom
 * serialization. The constructor only finds the version text, and InitVersionInformation parses
 * it, filling the parts present and leaving the rest at zero.
 */
using System;
using System.Runtime.Serialization;

namespace Agilent.Physics
{
/// <summary>
/// The version class is a data structure used by the Server available as part of the fixed API.
/// </summary>

[Serializable()]
public class Version : IVersion, ISerializable 
{
	/// <summary> Create a Version Class from a string</summary>
	/// <param name="versionString">Version as a single string</param>
	/// <exception cref="System.ArgumentException">"Invalid string version, 
	/// 'version' parameter is not a valid version string</exception>
	public Version (string versionString) 
	{
		//	Check for Raw .NET AQN "Version=" and parse if found.
		if (versionString.IndexOf( "Version=", 0 ) > 0) 
		{
			versionString = versionString.Replace( " ", "" );
			versionString = versionString.Replace("Version=", "");
			char[] chars = new char[] {','};
			string[] parts = versionString.Split(chars);
			InitVersionInformation(parts[2]);
			return;
		}
		InitVersionInformation(versionString);

	}

	public int Major
	{
		get { return m_Major; }
	}

	public int Minor
	{
		get { return m_Minor; }
	}

	public int Build
	{
		get { return m_Build; }
	}

	public int Revision
	{
		get { return m_Revision; }
	}

	private void InitVersionInformation(string versionString)
	{
		// A null string leaves every part at zero, and "5.1" sets Major 5 and Minor 1.
		if (versionString!=null)
		{
			string [] parts = versionString.Split(new char [] {'.'});
			try 
			{
				if (parts.Length>0)
				{
					m_Major = int.Parse(parts[0]);
					if (parts.Length>1) 
					{
						m_Minor = int.Parse(parts[1]);
						if (parts.Length>2) 
						{
							m_Build = int.Parse(parts[2]);
							if (parts.Length>3) 
							{
								m_Revision = int.Parse(parts[3]);
							}
						}
					}
				}
			} 
			catch (System.Exception ) 
			{
				// Any parse failure, such as an empty part in "1..2" or a value beyond int range,
				// becomes ArgumentException, and parts parsed before it stay set.
				throw (new System.ArgumentException("'version' parameter is not a valid version string"));
			}
		}

	}

	/// <summary> Create an empty Version Class</summary>
	public Version () 
	{}

	/// <summary>
	/// Reads the four keys GetObjectData writes, and a missing key makes GetInt32 throw.
	/// </summary>
	public Version(SerializationInfo info, StreamingContext context) 
	{
		m_Major = info.GetInt32("Version+m_Major");
		m_Minor = info.GetInt32("Version+m_Minor");
		m_Build = info.GetInt32("Version+m_Build");
		m_Revision = info.GetInt32("Version+m_Revision");
	}
	
	public void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		info.AddValue("Version+m_Major", m_Major);
		info.AddValue("Version+m_Minor", m_Minor);
		info.AddValue("Version+m_Build", m_Build);
		info.AddValue("Version+m_Revision", m_Revision);
	}

	public override bool Equals(object obj) 
	{
		if (obj == null)
			return false;

		if (! (obj is Version))
			return false;

		Version v = obj as Version;
		if (v.Major == this.Major && v.Minor == this.Minor && v.Build == this.Build && v.Revision == this.Revision)
			return true;
		return false;
	}

	/// <summary>
	/// Two nulls are equal, two Versions compare all four parts, and any other pair falls back to
	/// the first object's Equals.
	/// </summary>
	public static bool Equals(object obj1, object obj2) 
	{
		if (obj1 == null) 
			return (obj2 == null);

		if ((obj1 is Version) && (obj2 is Version)) 
		{
			Version v1 = (Version) obj1;
			Version v2 = (Version) obj2;
			return v1.Equals(v2);
		}

		return obj1.Equals(obj2);
	}

    public static bool operator ==(Version obj1, Version obj2)
    {
        // Uses the object-typed static Equals, so its null checks compare references and do not
        // re-enter this operator.
        return Equals(obj1, obj2);
    }

    public static bool operator !=(Version obj1, Version obj2)
    {
        return (!Equals(obj1, obj2));
    }

    public static bool operator >(Version obj1, Version obj2)
    {
        if (obj1 == null) return false;
        if (obj2 == null) return true;

        if (obj1 == obj2) return false;

        if (obj1.Major > obj2.Major) return true;
        if (obj1.Major < obj2.Major) return false;
        if (obj1.Minor > obj2.Minor) return true;
        if (obj1.Minor < obj2.Minor) return false;
        if (obj1.Build > obj2.Build) return true;
        if (obj1.Build < obj2.Build) return false;
        if (obj1.Revision > obj2.Revision) return true;

        return false;
    }

    public static bool operator <(Version obj1, Version obj2)
    {
        // Swaps the operands, so null is less than any version.
        return (obj2 > obj1);
    }

    public static bool operator >=(Version obj1, Version obj2)
    {
        if (obj1 == obj2 || obj1 > obj2)
            return true;
        return false;
    }

    public static bool operator <=(Version obj1, Version obj2)
    {
        if (obj1 == obj2 || obj1 < obj2)
            return true;
        return false;
    }

	public override int GetHashCode()
	{
		// To allow for overflow situations we will just xor the components
		return 0 ^ Major.GetHashCode() ^ Minor.GetHashCode() ^ Build.GetHashCode() ^ Revision.GetHashCode();
	}

	public override string ToString()
	{
		return m_Major.ToString() + "." + m_Minor.ToString() + "." + m_Build.ToString() + "." + m_Revision.ToString();
	}
	
	private int m_Major;

	private int m_Minor;

	private int m_Build;

	private int m_Revision;
}
}
