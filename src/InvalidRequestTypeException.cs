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
		/// The text built when the exception was thrown.
		/// </summary>
		public override string Message
		{
			get{ return m_message;}
		}

		private string m_message;
	}
}
