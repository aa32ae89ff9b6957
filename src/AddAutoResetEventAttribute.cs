/*
 * A custom attribute that holds one boolean, given to its constructor and readable only through
 * AddAutoResetEventClass.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for AddAutoResetEventAttribute.
	/// </summary>
	public class AddAutoResetEventAttribute : System.Attribute
	{
		private bool m_AddAutoResetEventClass;

		public AddAutoResetEventAttribute( bool arg)
		{
			m_AddAutoResetEventClass = arg; 
		}

		public bool AddAutoResetEventClass
		{
			get{ return m_AddAutoResetEventClass;}
		}
	}
}
