/*
 * A custom attribute that holds one string, passed to its constructor and exposed read-only as
 * ConvertClass.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for RequestConvertableToAttribute.
	/// </summary>
	public class RequestConvertableToAttribute : System.Attribute
	{
		private string m_ConvertClass;

		public RequestConvertableToAttribute( string convertClass)
		{
			m_ConvertClass = convertClass;
		}

		public string ConvertClass
		{
			get{ return m_ConvertClass;}
		}
	}
}
