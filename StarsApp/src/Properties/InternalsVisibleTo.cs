using System.Runtime.CompilerServices;

// The main program's tests reach its internal forms and sign-in classes.
[assembly: InternalsVisibleTo("App.Tests")]
