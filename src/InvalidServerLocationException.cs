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
			// Message is not set from this text; the base class default is used.
			m_message = "Exception: Server location \"" + url + "\" is not valid.";
		}

		private string m_message;
	}
}
