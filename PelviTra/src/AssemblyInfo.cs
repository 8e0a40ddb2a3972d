// ThisAssembly's versions as the assembly's attributes (the build does not generate them: GenerateAssemblyInfo is off);
// ThisAssembly.cs sets the others.
using System.Reflection;

[assembly: AssemblyVersion(ThisAssembly.AssemblyVersion)]
[assembly: AssemblyInformationalVersion(ThisAssembly.AssemblyInformationalVersion)]
