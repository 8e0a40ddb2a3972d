using System;
using System.Reflection;

/// <summary>
/// Provides access to the current assembly version information and other attributes.
/// </summary>
[System.Diagnostics.DebuggerNonUserCode()]
[System.Runtime.CompilerServices.CompilerGenerated()]
sealed class ThisAssembly
{
	/// <summary>
	/// Product
	/// </summary>
	internal const string AssemblyProduct = "NorroVio";

	/// <summary>
	/// Copyright
	/// </summary>
	internal const string AssemblyCopyright = "Copyright © 2002-2017, Northwind Labs. All rights reserved.";

	/// <summary>
	/// Configuration
	/// </summary>
	internal const string AssemblyConfiguration = "Debug";

	/// <summary>
	/// Version
	/// </summary>
	internal const string AssemblyVersion = "5.0.8.17";

	/// <summary>
	/// File version
	/// </summary>
	internal const string AssemblyFileVersion = "5.0.8.17";

	/// <summary>
	/// Version
	/// </summary>
	internal const string AssemblyInformationalVersion = "5.0.8.17";

	private ThisAssembly()
	{
	}
}
