namespace genrap
{
namespace manip
{
namespace impl
{
namespace helpers
{
	/// <summary> Helper provides method getTextPos which is usefull for examining selection
	/// position within the paragraph.
	/// 
	/// </summary>
	public class PtrHelper
	{
		/// <summary> getTextPos returns the position inside the text, where side is left,
		/// checks for header and end of content is done before in PlaceHelper.
		/// </summary>
		/// <param name="ptr">a text pointer.
		/// </param>
		public static int getTextPos(genrap.reportschema.selAndPtrs.RSParTextPtr ptr)
		{
			// A left side points before the character, so the offset is the char position itself.
			if (ptr.getSide().isLeft())
			{
				return ptr.getCharPos();
			}
			else if (ptr.getSide().isRight())
			{
				// A right side points after the character, e.g. char 5 on the right gives text
				// offset 6.
				return ptr.getCharPos() + 1;
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
	}
}
}
}
}
