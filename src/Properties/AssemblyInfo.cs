using Dalledor;
using System.Reflection;

[assembly: AssemblyVersion(REDVersion.AssemblyVersion)]
[assembly: AssemblyInformationalVersion(REDVersion.PublicVersion)]
[assembly: AssemblyCopyright("Copyright © " + REDVersion.CopyrightYear)]
