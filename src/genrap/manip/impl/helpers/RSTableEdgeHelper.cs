namespace genrap
{
namespace manip
{
namespace impl
{
namespace helpers
{
	using genrap.reportschema.document;
	using genrap.reportschema.selAndPtrs;
	
	/// <summary> Helper methods for converting between RSTableSelPtr (from document) an
	/// RSTableEdge (from selAndPtrs).
	/// </summary>
	public class RSTableEdgeHelper
	{
		/// <summary>
		/// Copies row and column unchanged; the two convert overloads are inverses.
		/// </summary>
		public static RSTableEdge convert(RSTableSelPtr t)
		{
			return RSTableEdge.create(t.getRow(), t.getCol());
		}
		
		public static RSTableSelPtr convert(RSTableEdge t)
		{
			return RSTableSelPtr.create(t.getRow(), t.getCol());
		}
	}
}
}
}
}
