using System.Runtime.Remoting.Lifetime;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for Diagnostics.
	/// </summary>
	public class Diagnostics
	{
		public Diagnostics()
		{
		}
		/// <summary>
		/// Does nothing; calls are accepted and ignored.
		/// </summary>
		public static void ShowLeaseInfo( ILease leaseInfo)
		{
		}
	}
}
