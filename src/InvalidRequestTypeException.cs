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
			// The text goes into a private field, not into Message, so Message stays the default.
			m_message = "Exception: Request type \"" + type + "\" is not valid.";
		}

		private string m_message;
	}
}
