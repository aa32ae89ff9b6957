/*
 * A custom attribute holding two strings, Name and DeserializeName. The one-argument constructor
 * uses the same value for both, while the two-argument constructor sets them separately.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for RequestInitStringAttribute.
	/// </summary>
	public class RequestInitStringAttribute : System.Attribute
	{
		private string m_Name;
		private string m_DeserializeName;

		public RequestInitStringAttribute( string name)
		{
			m_Name = name;
			m_DeserializeName = name;
		}

		public RequestInitStringAttribute( string name, string deserializeName)
		{
			m_Name = name;
			m_DeserializeName = deserializeName;
		}


		public string Name
		{
			get{ return m_Name;}
		}
		public string DeserializeName
		{
			get{ return m_DeserializeName;}
		}
	}
}
