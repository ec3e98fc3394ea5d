/*
 * Wraps clipboard content for a drag, together with two flags (realExternal and special), as an
 * immutable value. Only the clipboard is checked for null; both flags accept either value. Setters
 * copy the other two fields into a new object, and eq requires all three to match. The hash is
 * computed once from the clipboard hash plus one constant per flag state.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.clipboard;

namespace genrap.logic.intf.types
{
	public class DragContent : ImmObject
	{
		private const int TYPE_HASH = -353713019;
		private int hash;
		private readonly RSClipboard clip;
		private readonly bool realExternal;
		private readonly bool special;

		private DragContent (RSClipboard clip, bool realExternal, bool special)
		{
			this.hash = 0;
			this.clip = clip;
			this.realExternal = realExternal;
			this.special = special;
		}

		public static DragContent create(RSClipboard clip, bool realExternal, bool special)
		{
			SchemaException.ensure(clip != null);
			// The flag checks pass for true and false alike, so the only input create rejects is a
			// null clip.
			SchemaException.ensure(realExternal ? true : true);
			SchemaException.ensure(special ? true : true);

			return new DragContent(clip, realExternal, special);
		}

		public virtual RSClipboard getClip ()
		{
			return clip;
		}

		public virtual bool getRealExternal ()
		{
			return realExternal;
		}

		public virtual bool getSpecial ()
		{
			return special;
		}

		public virtual DragContent setClip (RSClipboard clip)
		{
			SchemaException.ensure(clip != null);

			return new DragContent(clip, realExternal, special);
		}

		public virtual DragContent setRealExternal (bool realExternal)
		{
			SchemaException.ensure(realExternal ? true : true);

			return new DragContent(clip, realExternal, special);
		}

		public virtual DragContent setSpecial (bool special)
		{
			SchemaException.ensure(special ? true : true);

			return new DragContent(clip, realExternal, special);
		}

		public override bool Equals(object obj)
		{
			return obj is DragContent && eq((DragContent)obj);
		}

		public virtual bool eq(DragContent obj)
		{
			if (obj == null)
				return false;

			if ((object)this == (object)obj)
				return true;

			// Fields are compared in the order clip, realExternal, special, and the test stops at
			// the first difference.
			return eqClip(this, obj) && eqRealExternal(this, obj) && eqSpecial(this, obj);
		}

		private static bool eqClip(DragContent o1, DragContent o2)
		{
			RSClipboard tmp1 = o1.getClip();
			RSClipboard tmp2 = o2.getClip();

			return (tmp1 == null) ? tmp2 == null : tmp2 != null && tmp1.eq(tmp2);
		}

		private static bool eqRealExternal(DragContent o1, DragContent o2)
		{
			bool tmp1 = o1.getRealExternal();
			bool tmp2 = o2.getRealExternal();

			return (tmp1 == tmp2);
		}

		private static bool eqSpecial(DragContent o1, DragContent o2)
		{
			bool tmp1 = o1.getSpecial();
			bool tmp2 = o2.getSpecial();

			return (tmp1 == tmp2);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();

			sb.append("{");
			sb.append("clip=");
			sb.append((object)getClip());
			sb.append(", ");
			sb.append("realExternal=");
			// Example output: {clip=C, realExternal=true, special=false}, where C is the
			// clipboard's text.
			sb.append(getRealExternal());
			sb.append(", ");
			sb.append("special=");
			sb.append(getSpecial());
			sb.append("}");

			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;

				h ^= clip.GetHashCode() + -606142304;
				// Each flag contributes one of two constants that are bitwise complements of each
				// other, so flipping a flag flips every bit of its contribution.
				h ^= (!realExternal) ? -1019392218 : 1019392217;
				h ^= (!special) ? 117169814 : -117169815;

				// 0 is reserved for not cached, so a zero result is swapped for the type seed.
				hash = (h == 0) ? TYPE_HASH : h;
			}

			return hash;
		}
	}
}
