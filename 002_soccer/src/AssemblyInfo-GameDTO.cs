using System.Reflection;

[assembly: AssemblyVersionAttribute("0.0.0.0")]
[assembly: AssemblyTitleAttribute("GameDTO")]
[assembly: AssemblyFileVersionAttribute("0.0.0.0")]
