// Moves the conditional selections of a content's modifiers and links through a selection
// mapper; an entry whose selection the mapper drops (null) goes with it.
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.intf
{
	public class ContentModifierRemapper
	{
		public static RSContentModifierArray remap(RSContentModifierArray modifiers, CondSelMapper mapper)
		{
			RSContentModifierArray result = RSContentModifierArray.EMPTY;
			for (int i = 0; i < modifiers.size(); i++)
			{
				RSContentModifier m = modifiers.get(i);
				RSCondSel sel = mapper.tryMap(m.getSelection());
				if (sel != null)
				{
					result = result.add(sel == m.getSelection() ? m : m.setSelection(sel));
				}
			}
			return result;
		}

		public static RSContentLinks remap(RSContentLinks links, CondSelMapper mapper)
		{
			RSContentLinks result = RSContentLinks.EMPTY;
			for (int i = 0; i < links.size(); i++)
			{
				RSContentLink l = links.get(i);
				RSCondSel sel = mapper.tryMap(l.getSelection());
				if (sel != null)
				{
					result = result.add(sel == l.getSelection() ? l : l.setSelection(sel));
				}
			}
			return result;
		}
	}
}
