namespace Agilent.Physics
{
	/// <summary>
	/// The top level client of a request's events.
	/// </summary>
	public class ClientEventSupport
	{
	}
}
