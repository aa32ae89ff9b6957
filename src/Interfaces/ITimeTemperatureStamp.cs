namespace Agilent.SAPhysics.Interfaces
{
	/// <summary>
	/// The time and temperatures at which a result was taken.
	/// </summary>
	public interface ITimeTemperatureStamp
	{
	}
}
