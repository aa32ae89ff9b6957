using System;

namespace Agilent.Physics
{
	/// <summary>
	/// The DeepCopyAttribute is a custom attribute that adds a knob to specify whether 
	/// a parameter should be deep copied or reference copied in the generated PhysicsParameters clone
	/// and physics request class
	/// </summary>
	public class DeepCopyAttribute : System.Attribute 
	{
		private bool m_DeepCopy;

		/// <summary>
		/// The bool selects a deep copy (true) or a reference copy (false) in generated clones.
		/// </summary>
		public DeepCopyAttribute( bool arg)
		{
			m_DeepCopy = arg;
		}

		public bool DeepCopy
		{
			get{ return m_DeepCopy;}
		}
	}
}
