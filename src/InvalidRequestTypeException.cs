using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for InvalidRequestTypeException.
	/// </summary>
	public class InvalidRequestTypeException : Exception
	{
		public InvalidRequestTypeException( string type)
		{
			m_message = "Exception: Request type \"" + type + "\" is not valid.";
		}

		/// <summary>
		/// The text that names the request type that is not valid.
		/// </summary>
		public override string Message
		{
			get{ return m_message;}
		}

		private string m_message;
	}
}
