using System.Reflection;

internal sealed class ThisAssembly
{
    internal const string AssemblyProduct = "Overseer";
    internal const string AssemblyCopyright = "Copyright © 2002-2025, BelviMex, Inc. All rights reserved.";
    internal const string AssemblyConfiguration = "Debug";
    internal const string AssemblyVersion = "5.0.228.137";
    internal const string AssemblyFileVersion = "5.0.228.137";
    internal const string AssemblyInformationalVersion = "5.0.228.137";

    private ThisAssembly()
    {
    }
}
