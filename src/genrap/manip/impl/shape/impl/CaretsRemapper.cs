/*
 * Passes the begin and end of each dual caret through the mapper and stores the result at the same
 * index, so count and order are unchanged.
 */
using genrap.manip.intf.types;
using genrap.manip.impl.shape.intf;
namespace genrap.manip.impl.shape.impl
{
	public class CaretsRemapper
	{
		public static RSDualCaretArray remap(RSDualCaretArray carets, AllMapper mapper)
		{
			for (int i = 0; i < carets.size(); i++)
			{
				RSDualCaret changed = RSDualCaret.create(mapper.map(carets.get(i).getBeg()), mapper.map(carets.get(i).getEnd()));
				carets = carets.put(i, changed);
			}
			return carets;
		}
	}
}
