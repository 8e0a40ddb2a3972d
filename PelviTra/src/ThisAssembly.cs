using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;

//
// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//
[assembly: AssemblyTitle("PelviTra")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("NORTHWIND TOOLING, INC.")]
[assembly: AssemblyProduct(ThisAssembly.AssemblyProduct)]
[assembly: AssemblyCopyright(ThisAssembly.AssemblyCopyright)]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("2D138C0F-741D-4F3D-9862-618B3FC599C2")]

[assembly: AssemblyFileVersion(ThisAssembly.AssemblyFileVersion)]

[assembly:CLSCompliant(true)]

internal sealed class ThisAssembly
{
	internal const string
		AssemblyProduct = "NorroVio",
		AssemblyCopyright = "Copyright © 2002-2017, Northwind Tooling, Inc. All rights reserved.",
		AssemblyConfiguration = "Debug",
		AssemblyVersion = "5.0.8.17",
		AssemblyFileVersion = "5.0.8.17",
		AssemblyInformationalVersion = "5.0.8.17";

	private ThisAssembly()
	{
	}
}
