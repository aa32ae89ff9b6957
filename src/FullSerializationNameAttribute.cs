/*
 * A custom attribute that holds one string, passed to its constructor and returned unchanged by
 * the read-only FullSerializationName property.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for FullSerializationNameAttribute.
	/// </summary>
	public class FullSerializationNameAttribute :System.Attribute
	{
		private string m_FullSerializationName;

		public FullSerializationNameAttribute( string fullSerializationNameIn)
		{
			m_FullSerializationName = fullSerializationNameIn;
		}

		public string FullSerializationName
		{
			get	{ return m_FullSerializationName;}
		}
	}
}
