using System;
using Agilent.SAPhysics.Interfaces;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for TimeTemperatureStamp.
	/// </summary>
	[ Serializable()]
	public class TimeTemperatureStamp: ITimeTemperatureStamp
	{
		/// <summary>
		/// Current date and time
		/// </summary>
		System.DateTime m_Time;
		public System.DateTime Time
		{
			get{ return m_Time; }
			set{ m_Time = value;}
		}

		/// <summary>
		/// Array of temperatures
		/// </summary>
		double[] m_Temperature;
		/// <summary>
		/// The array is stored and returned by reference, not copied.
		/// </summary>
		public double[] Temperature
		{
			get{ return m_Temperature; }
			set{ m_Temperature = value; }
		}

		/// <summary>
		/// Array of thermometer names
		/// </summary>
		string[] m_Thermometers;
		/// <summary>
		/// The thermometer names are expected to line up with Temperature by index, although
		/// nothing checks it.
		/// </summary>
		public string[] Thermometers
		{
			get{ return m_Thermometers; }
			set{ m_Thermometers = value; }
		}

		public TimeTemperatureStamp()
		{
		}
	}
}
