using System.Reflection;

[assembly: AssemblyTitle("Dalnerix.Genrap.Core")]
[assembly: AssemblyProduct("Dalnerix.Genrap.Core")]
[assembly: AssemblyVersion("4.0.10910.0")]
[assembly: AssemblyFileVersion("4.0.10910.0")]
