// The tests drive the internal SRI class and the settings directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("StickLogPro.Tests")]
