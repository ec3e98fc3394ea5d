// The types that the older format's RSTableCell and RSTableCells initialisers pass to their schemas (only the
// names stand in the code: the description they carry is the generated class's own).
namespace vjsharp
{
	public class bgc
	{
	}

	public class bgh
	{
	}
}
