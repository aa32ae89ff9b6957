/*
 * A remoting lease sponsor: each Renewal call asks for one more second while KeepRenewing is true,
 * and returns zero, granting no renewal, once it is false.
 */
using System;
using System.Runtime.Remoting.Lifetime;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for Sponsor.
	/// </summary>
	public class Sponsor : ISponsor 
	{
		public bool KeepRenewing = true;

		#region ISponsor Members

		public TimeSpan Renewal(ILease leaseInfo)
		{
			if( KeepRenewing)
			{
				return TimeSpan.FromSeconds( 1);
			}
			else
			{
				return TimeSpan.FromSeconds( 0);
			}
		}

		#endregion
	}
}
