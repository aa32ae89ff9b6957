/*
 * A custom attribute holding an initializer string and a Skip flag. The one-argument constructor
 * always sets Skip to true, and the two-argument constructor takes the flag explicitly.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for SkipSerializationAttribute.
	/// </summary>
	public class SkipSerializationAttribute : System.Attribute
	{
		private bool m_Skip;
		private string m_Initializer;

		public SkipSerializationAttribute( string initializerIn)
		{
			m_Skip = true;
			m_Initializer = initializerIn;
		}

		public SkipSerializationAttribute( string initializerIn, bool stateIn)
		{
			m_Skip = stateIn;
			m_Initializer = initializerIn;
		}

		public bool Skip
		{
			get{ return m_Skip;}
		}

		public string Initializer
		{
			get{ return m_Initializer;}
		}
	}
}
