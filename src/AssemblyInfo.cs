using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Information about this assembly is defined by the following attributes. 
// Change them to the values specific to your project.

[assembly: AssemblyTitle("SyroZo Modern")]
[assembly: AssemblyDescription("Ion Exchange and Surface Adsorption Modeling via PHREEQC")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("SyroZo Development Team")]
[assembly: AssemblyProduct("SyroZo Modern")]
[assembly: AssemblyCopyright("Copyright © 2024")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]
[assembly: InternalsVisibleTo("SyroZo.Tests")]

// Version information for an assembly consists of the following four values:
//
//   Major Version
//   Minor Version 
//   Build Number
//   Revision
//
[assembly: AssemblyVersion("3.3.0.0")]
[assembly: AssemblyFileVersion("3.3.0.0")]
