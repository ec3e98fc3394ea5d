/*
 * Walks a paragraph's ordered list of level changes with a cursor that only moves forward. Callers
 * must ask for elements in increasing position and ask for the paragraph end last. tryProcess
 * skips changes before the requested position and returns the index of a change at that position,
 * updating the current level as it goes. getLevels gathers every change at the position into a
 * starting level plus the level changes inside the element.
 */
using java.lang;
using ocean.common;
using genrap.geom.intf.cache.layout.types;
using genrap.geom.layout.types;
using genrap.reportschema;

namespace genrap.geom.layout.typeset
{
	public class ActualBidiLevel
	{
		private readonly BidiLevels levels;
		/// <summary>
		/// index only moves forward. level is the level in effect after the consumed changes, and
		/// lastLevel is the level before the latest one.
		/// </summary>
		private int index;
		private int lastLevel;
		private int level;
		public ActualBidiLevel(BidiLevels levels)
		{
			index = 0;
			this.levels = levels;
			level = levels.getFirstLevel();
		}
		/// <summary>
		/// A null position means the paragraph end: every positional change is skipped until the
		/// end marker is reached.
		/// </summary>
		private Integer tryProcess(Integer posOrNull)
		{
			lastLevel = level;
			bool isLast = posOrNull == null;
			while (index < levels.getNextLevels().size())
			{
				lastLevel = level;
				LParLinePtr pos = levels.getNextLevels().get(index).getPos();
				if (pos.isPos())
				{
					int c = pos.asPos().getParPos();
					if (isLast)
					{
						incrementLastIndex();
						continue;
					}
					if (c < posOrNull.intValue())
					{
						incrementLastIndex();
						continue;
					}
					// A change beyond the requested position stays unconsumed so a later call can
					// pick it up.
					if (c > posOrNull.intValue())
						return null;
					if (c == posOrNull.intValue())
						return new Integer(incrementLastIndex());
					throw Err.err();
				}
				else
				{
					if (pos.isLast())
					{
						if (!isLast)
							return null;
						return new Integer(incrementLastIndex());
					}
				}
				throw Err.errM(pos);
			}
			return null;
		}
		private BidiLevelsForParElem getLevels(Integer posOrNull)
		{
			Integer first = tryProcess(posOrNull);
			// Before the loop, lastLevel is the level in effect before any change at this
			// position, which is the element's starting level unless a change at char 0 replaces
			// it.
			int notLast = lastLevel;
			NextLevelsForParElem then = new NextLevelsForParElem();
			while (first != null)
			{
				LParLinePtr pos = levels.getNextLevels().get(first.intValue()).getPos();
				// After this call, lastLevel equals the level introduced by the change at the
				// previous first, and that value is used below.
				first = tryProcess(posOrNull);
				if (pos.isPos())
				{
					ParLineElemPtr elemPtr = pos.asPos().getElemPos();
					// A change at char 0 sets the element's starting level instead of being
					// recorded as a change inside the element.
					if (getCharPos(elemPtr) == 0)
						notLast = lastLevel;
					else
						then = then.add(BidiLevelForParElem.create(elemPtr, lastLevel));
				}
				else if (pos.isLast())
					notLast = lastLevel;
				else
					throw Err.err();
			}
			return BidiLevelsForParElem.create(notLast, then);
		}
		private static int getCharPos(ParLineElemPtr elemPtr)
		{
			int pos;
			if (elemPtr.isText())
				pos = elemPtr.asText();
			else if (elemPtr.isOther())
				pos = elemPtr.asOther();
			else
				throw Err.errM(elemPtr);
			return pos;
		}
		/// <summary>
		/// Adopts the level of the change at index, returns that index, and moves the cursor past
		/// it.
		/// </summary>
		private int incrementLastIndex()
		{
			level = levels.getNextLevels().get(index).getLevel();
			return index++;
		}
		public virtual BidiLevelsForParElem getLevelsForParElem(int pos)
		{
			return getLevels(new Integer(pos));
		}
		public virtual int getLevelForParEnd()
		{
			int ret = getLevels(null).getFirstLevel();
			return ret;
		}
	}
}
