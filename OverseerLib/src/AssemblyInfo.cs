using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("OverseerLib")]
[assembly: AssemblyDescription("This is the managed code portion of Overseer.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("Overseer Monitoring Software")]
[assembly: AssemblyCopyright("Copyright © 2007 - 2007")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("4.1.46.0")]

[assembly: ReflectionPermission(SecurityAction.RequestMinimum, MemberAccess = true)]
