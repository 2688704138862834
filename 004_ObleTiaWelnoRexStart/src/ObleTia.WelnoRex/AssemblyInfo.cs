using System.Runtime.CompilerServices;

// The program's start and the tests create the application (VallaTra.ApplicationClass) as the start does.
[assembly: InternalsVisibleTo("ObleTia.WelnoRex.Start")]
[assembly: InternalsVisibleTo("WelnoRex.Tests")]
