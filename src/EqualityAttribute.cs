/*
 * A custom attribute that holds one boolean, set at construction and read through UseInEquality.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for EqualityAttribute.
	/// </summary>
	public class EqualityAttribute : System.Attribute
	{
		private bool m_UseInEquality;

		public EqualityAttribute(bool arg)
		{
			m_UseInEquality = arg;
		}

		public bool UseInEquality
		{
			get{ return m_UseInEquality;}
		}
	}
}
