// Stand-in for the measurement server's request classes: see PhysicsServer.
using System;
using System.Globalization;
using Agilent.Physics;

namespace Agilent.SAPhysics.ExternalMixing
{
	/// <summary>
	/// Sets up an external mixer. Save writes its settings as Name=Value lines and Recall reads
	/// them back.
	/// </summary>
	public class MixerSetupRequest : PhysicsRequest
	{
		public MixerSetupRequest( IPhysicsAlgorithm algorithm)
			: base( algorithm)
		{
			m_Parameters = new PhysicsParameters();
			m_Parameters.Algorithm = algorithm;
			Harmonic = 1;
		}

		public int Harmonic { get; set; }

		/// <summary>
		/// Bias current in mA.
		/// </summary>
		public double Bias { get; set; }

		public override string ToString()
		{
			return "Harmonic=" + Harmonic.ToString( CultureInfo.InvariantCulture) + Environment.NewLine
				+ "Bias=" + Bias.ToString( CultureInfo.InvariantCulture);
		}

		public override void ParsePropertyFromString( string name, string val)
		{
			if( name == "Harmonic")
			{
				Harmonic = int.Parse( val, CultureInfo.InvariantCulture);
			}
			else if( name == "Bias")
			{
				Bias = double.Parse( val, CultureInfo.InvariantCulture);
			}
		}
	}
}
