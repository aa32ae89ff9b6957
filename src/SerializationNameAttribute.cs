/*
 * A custom attribute that holds one string, given to its constructor and returned unchanged by the
 * read-only SerializationName property.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for SerializationNameAttribute.
	/// </summary>
	public class SerializationNameAttribute : System.Attribute
	{
		private string m_SerializationName;

		public SerializationNameAttribute( string serializationNameIn)
		{
			m_SerializationName = serializationNameIn;
		}

		public string SerializationName
		{
			get	{ return m_SerializationName;}
		}
	}
}
