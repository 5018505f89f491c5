using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ChangeExecutor.Tests")]
