using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for InvalidServerLocationException.
	/// </summary>
	public class InvalidServerLocationException : Exception
	{
		public InvalidServerLocationException( string url)
		{
			m_message = "Exception: Server location \"" + url + "\" is not valid.";
		}

		/// <summary>
		/// The text that names the server location that is not valid.
		/// </summary>
		public override string Message
		{
			get{ return m_message;}
		}

		private string m_message;
	}
}
