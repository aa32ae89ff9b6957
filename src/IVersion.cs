namespace Agilent.Physics
{
	/// <summary>
	/// The parts of a version that a client compares against the server's.
	/// </summary>
	public interface IVersion
	{
		int Major { get; }

		int Minor { get; }
	}
}
