/*
 * A custom attribute that holds one setter name string, set at construction and exposed read-only.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for RequestSetterAttribute.
	/// </summary>
	public class RequestSetterAttribute : System.Attribute
	{
		private string m_SetterName;

		public RequestSetterAttribute( string setterName)
		{
			m_SetterName = setterName;
		}

		public string SetterName
		{
			get{ return m_SetterName;}
		}
	}
}
