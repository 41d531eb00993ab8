using System.Reflection;

[assembly: AssemblyVersion("2025.12230.0.0")]
