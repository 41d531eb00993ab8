using System.Reflection;

[assembly: AssemblyVersion("2025.12230.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Ralvero.Tests")]
