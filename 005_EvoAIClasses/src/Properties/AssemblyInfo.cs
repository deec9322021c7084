using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("EvoAI.Tests")]
