/*
 * A custom attribute that holds one string, set once by its constructor and exposed read-only
 * through the BaseEventArgsClass property.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for BaseEventArgsClassAttribute.
	/// </summary>
	public class BaseEventArgsClassAttribute: System.Attribute
	{
		private string m_BaseEventArgsClass;

		public BaseEventArgsClassAttribute( string baseEventArgsClassIn)
		{
			m_BaseEventArgsClass = baseEventArgsClassIn;
		}

		public string BaseEventArgsClass
		{
			get{ return m_BaseEventArgsClass;}
		}
	}
}
