/*
 * A custom attribute that holds one name string, set at construction and exposed read-only.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for RequestCategoryAttribute.
	/// </summary>
	public class RequestCategoryAttribute : System.Attribute
	{
		private string m_Name;

		public RequestCategoryAttribute( string name)
		{
			m_Name = name;
		}

		public string Name
		{
			get{ return m_Name;}
		}
	}
}
