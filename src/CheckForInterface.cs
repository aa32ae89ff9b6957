/*
 * Caches, for one parameters object, which interface names the current algorithm supports.
 * Assigning Algorithm builds the parameters type name with the server's version in place of the
 * client's. When the algorithm implements IPhysicsAlgorithm5, the setter also fills the cache from
 * its list and marks the new-style serializer. TypeInterfaceSupported answers from the cache, or
 * asks the algorithm once per name and keeps the reply. Init must store the parameters object and
 * client version before the setter runs, because the setter reads both.
 */
using System;
using System.Collections;
using Agilent.SAPhysics.Interfaces;
using Agilent.SAPhysics.Interfaces5;

namespace Agilent.Physics
{
	/// <summary>
	/// Class to cache interface ability of Algorithm
	/// </summary>
	public class CheckForInterface
	{
		private IPhysicsAlgorithm m_Algorithm;
		private string serverParametersQualifiedName;
		private Hashtable m_ServerAvailable;
		private object m_Params;
		private string m_ClientVersion;
		private bool m_NewStyleAlgorithmSerializer;

		public bool NewStyleAlgorithmSerialzer
		{
			get{ return m_NewStyleAlgorithmSerializer;}
		}

		public IPhysicsAlgorithm Algorithm
		{
			get
			{
				return m_Algorithm;
			}
			set
			{
				if( value != null)
				{
					// Assigning the same algorithm again returns early, so its cached answers and
					// serializer flag survive.
					if( m_Algorithm != null && m_Algorithm == value)
					{
						return;
					}
					
					m_Algorithm = value;
					// A new algorithm answers for itself: earlier answers and the serializer style go.
					m_ServerAvailable.Clear();
					m_NewStyleAlgorithmSerializer = false;
					string newServerVersion = Algorithm.ServerVersion.Major.ToString() + "." + Algorithm.ServerVersion.Minor.ToString() + ".0.0";
					// String.Replace swaps every occurrence of the client version text; if that
					// text is absent, the type name passes through unchanged.
					serverParametersQualifiedName = m_Params.GetType().AssemblyQualifiedName.Replace(
						m_ClientVersion, 
						newServerVersion);
					IPhysicsAlgorithm5 i5 = Algorithm as IPhysicsAlgorithm5;
					if(i5 != null)
					{
						string[] interfaces = i5.SupportedInterfaces(serverParametersQualifiedName);

						foreach( string s in interfaces)
						{
							// A name repeated in the returned list makes Hashtable.Add throw
							// ArgumentException.
							m_ServerAvailable.Add( s, true);
						}
						m_NewStyleAlgorithmSerializer = true;
					}
				}
				else
				{
					m_Algorithm = value;
					serverParametersQualifiedName = null;
					m_ServerAvailable.Clear();
					m_NewStyleAlgorithmSerializer = false;
				}
			}
		}

		public bool TypeInterfaceSupported( string interfaceName)
		{
			if( m_ServerAvailable.ContainsKey( interfaceName))
			{
				return (bool)m_ServerAvailable[interfaceName];
			}
			// With no algorithm every interface counts as supported, and that answer stays cached
			// until an algorithm is set.
			if( Algorithm == null ||
				Algorithm.TypeInterfaceSupported( serverParametersQualifiedName, interfaceName))
			{
				m_ServerAvailable.Add( interfaceName, true);
				return true;
			}
			else
			{
				m_ServerAvailable.Add( interfaceName, false);
				return false;
			}
		}

		public CheckForInterface(IPhysicsAlgorithm AlgorithmIn, IPhysicsParameters p)
		{
			Init( AlgorithmIn, p, p.ClientVersion);
		}

		public CheckForInterface( IPhysicsAlgorithm AlgorithmIn, Object client, IVersion clientVersion)
		{
			Init( AlgorithmIn, client, clientVersion);
		}


		private void Init( IPhysicsAlgorithm AlgorithmIn, Object paramIn, IVersion clientVersion)
		{
			m_NewStyleAlgorithmSerializer = false;
			m_ServerAvailable = new Hashtable();
			m_Params = paramIn;
			m_ClientVersion = clientVersion.ToString();

			// Assigning through the property runs the lookup for the first algorithm; a null
			// algorithm leaves the cache empty.
			this.Algorithm =  AlgorithmIn;
		}
	}
}
