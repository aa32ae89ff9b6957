/*
 * A custom attribute that holds one string, passed to its constructor and returned unchanged by
 * the read-only MethodImplementation property.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for MethodImplementationAttribute.
	/// </summary>
	public class MethodImplementationAttribute : System.Attribute
	{
		private string m_MethodImplementation;

		public MethodImplementationAttribute( string methodImplementationIn)
		{
			m_MethodImplementation = methodImplementationIn;
		}

		public string MethodImplementation
		{
			get{ return m_MethodImplementation;}
		}
	}
}
