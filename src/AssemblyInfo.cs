using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: System.Reflection.AssemblyProduct("")]
[assembly: System.Reflection.AssemblyConfiguration("win32")]
[assembly: System.Reflection.AssemblyCompany("Agilent Technologies")]
[assembly: System.Reflection.AssemblyFileVersion("30.51.0.0")]
[assembly: System.Reflection.AssemblyTrademark("")]
[assembly: System.Reflection.AssemblyVersion("30.51.0.0")]
[assembly: SoftwareDescriptionFile(@"$/product/analyzer/vna/88xxxtools/core/rev_number/master/softwareDescriptionFile.xml")]
