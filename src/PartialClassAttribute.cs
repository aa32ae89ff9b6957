/*
 * A custom attribute that holds one boolean, set at construction and read through PartialClass.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for PartialClassAttribute.
	/// </summary>
	public class PartialClassAttribute : System.Attribute
	{
		private bool m_PartialClass;

		public PartialClassAttribute( bool arg)
		{
			m_PartialClass = arg;
		}

		public bool PartialClass
		{
			get{ return m_PartialClass;}
		}
	}
}
