/*
 * A custom attribute that holds one class name string, given to its constructor and exposed
 * read-only as ClassName.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for EventArgsClassNameAttribute.
	/// </summary>
	public class EventArgsClassNameAttribute : System.Attribute
	{
		private string m_ClassName;

		public EventArgsClassNameAttribute( string classNameIn)
		{
			m_ClassName = classNameIn;
		}

		public string ClassName
		{
			get{ return m_ClassName;}
		}
	}
}
