/*
 * A custom attribute whose constructor stores a class name in an auto-property that can also be
 * reassigned.
 */
using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for EventAlgorithmInterfaceAttribute.
	/// </summary>
	public class EventAlgorithmInterfaceAttribute : System.Attribute
	{
		public EventAlgorithmInterfaceAttribute( string className)
		{
			this.ClassName = className;
		}

		public string ClassName
		{
			get; set;
		}
	}
}
