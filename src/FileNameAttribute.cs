/*
 * A custom attribute that holds one file name string, set at construction and exposed read-only.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for FileNameAttribute.
	/// </summary>
	public class FileNameAttribute : System.Attribute
	{
		private string m_FileName;

		public FileNameAttribute( string fileNameIn)
		{
			m_FileName = fileNameIn;
		}

		public string FileName
		{
			get	{ return m_FileName;}
		}
	}
}
