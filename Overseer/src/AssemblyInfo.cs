// ThisAssembly's constants as the assembly's attributes (the build does not generate them: GenerateAssemblyInfo is off).
using System.Reflection;

[assembly: AssemblyProduct(ThisAssembly.AssemblyProduct)]
[assembly: AssemblyCopyright(ThisAssembly.AssemblyCopyright)]
[assembly: AssemblyConfiguration(ThisAssembly.AssemblyConfiguration)]
[assembly: AssemblyVersion(ThisAssembly.AssemblyVersion)]
[assembly: AssemblyFileVersion(ThisAssembly.AssemblyFileVersion)]
[assembly: AssemblyInformationalVersion(ThisAssembly.AssemblyInformationalVersion)]
