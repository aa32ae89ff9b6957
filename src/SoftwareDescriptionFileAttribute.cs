using System;

/// <summary>
/// Names the software description file of an assembly.
/// </summary>
public class SoftwareDescriptionFileAttribute : Attribute
{
	public SoftwareDescriptionFileAttribute( string fileName)
	{
	}
}
