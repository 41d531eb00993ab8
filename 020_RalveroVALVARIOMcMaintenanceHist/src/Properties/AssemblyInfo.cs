using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Ralvero.Tests")]
