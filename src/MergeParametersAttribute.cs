using System;

namespace Agilent.Physics
{
	/// <summary>
	/// The custom atttribute to describe the parameter types supported by an algorithm
	/// </summary>
	public class MergeParametersAttribute : System.Attribute
	{
		private string[] m_Types;
		public MergeParametersAttribute( string[] typesIn)
		{
			// The array is kept by reference, not copied.
			m_Types = typesIn; 
		}

		public string[] Types
		{
			get { return m_Types;}
		}
	}
}
