using System;

namespace Agilent.Physics
{
[Serializable()]
public enum InformationType
	{
		/// <summary> Error</summary>
		Error = 0,
		/// <summary> Warning</summary>
		Warning = 1,
		/// <summary> Information</summary>
		Information = 2		
	}
}
