using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyCompany("Ralvatia's Inc")]
[assembly: AssemblyCopyright("Copyright © Ralvatia's Inc 2019")]
[assembly: AssemblyTrademark("")]
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("72db25ab-fae9-4a8a-a459-0fb9dd95d940")]
[assembly: AssemblyProduct("Old Rad Import")]
[assembly: AssemblyTitle("Old Rad Import")]
