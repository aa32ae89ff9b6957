/*
 * A custom attribute that holds one string, set by its constructor and exposed read-only as
 * CloneName.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for ClonePropertyAttribute.
	/// </summary>
	public class ClonePropertyAttribute : System.Attribute
	{
		private string m_CloneName;

		public ClonePropertyAttribute( string cloneNameIn)
		{
			m_CloneName = cloneNameIn;
		}

		public string CloneName
		{
			get	{ return m_CloneName;}
		}
	}
}
