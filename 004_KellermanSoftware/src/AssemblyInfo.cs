using System.Reflection;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Northwind Tools Installerific")]
[assembly: AssemblyDescription("A complete solution for Windows Desktop applications. The most comprehensive and user-friendly installer on the market")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Northwind Tools")]
[assembly: AssemblyProduct("Installerific")]
[assembly: AssemblyCopyright("© 2016 Northwind Tools.  All rights reserved")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible
// to COM components.  If you need to access a type in this assembly from
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("6012c6a7-1f1d-47bf-9c97-b018e1fa308b")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("1.7.0.39920")]
[assembly: AssemblyFileVersion("1.7.0.39920")]
