using System.Collections.Generic;
using System.Threading;

namespace Agilent.Physics.Tests
{
	/// <summary>
	/// Records, in order, events that arrive on other threads.
	/// </summary>
	public class Events
	{
		private readonly List<string> m_Seen = new List<string>();

		public void Add( string name)
		{
			lock( m_Seen)
			{
				m_Seen.Add( name);
				Monitor.PulseAll( m_Seen);
			}
		}

		/// <summary>
		/// Waits up to ten seconds for count events, then returns those seen.
		/// </summary>
		public List<string> WaitFor( int count)
		{
			lock( m_Seen)
			{
				while( m_Seen.Count < count && Monitor.Wait( m_Seen, 10000))
				{
				}
				return new List<string>( m_Seen);
			}
		}
	}
}
