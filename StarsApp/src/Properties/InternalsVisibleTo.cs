using System.Runtime.CompilerServices;

// The main program's tests reach its internal forms, sign-in classes and Word document.
[assembly: InternalsVisibleTo("App.Tests")]
[assembly: InternalsVisibleTo("Hosts.Tests")]
