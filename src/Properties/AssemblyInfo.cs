using System.Runtime.CompilerServices;

// The tests reach the program's internal classes (e.g. the bank transfer writers).
[assembly: InternalsVisibleTo("Ber.Tests")]
