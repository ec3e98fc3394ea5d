/*
 * Pairs the content elements at one nesting depth with an optional table level in an immutable
 * value. The factory and the setter for content elements both insist on non-null content elements,
 * and each setter returns a new instance rather than changing this one. Equality compares both
 * fields, and the hash is computed once and cached.
 */
using genrap.convertschema.rtf;
using schema.runtime.datatypes;
using schema.runtime.err;
using io = System.IO;

namespace genrap.rtfimporter.types
{

	public class NestingLevel : ImmObject
	{
	
		private const int TYPE_HASH = 214284090;
		private int hash = 0;
	
		private readonly RtfContentElems curContentElems;
		private readonly TableLevel tableLevel;
	
		/// <summary>
		/// No checks here; create and setCurContentElems enforce the non-null content elements
		/// before reaching this constructor.
		/// </summary>
		private NestingLevel(RtfContentElems /* RtfContentElems */ curContentElems, TableLevel tableLevel)
		{
			this.curContentElems = curContentElems;
			this.tableLevel = tableLevel;
		}
	
		public static NestingLevel create(RtfContentElems /* RtfContentElems */ curContentElems, TableLevel tableLevelOrNull)
		{
			SchemaException.ensure(curContentElems != null);
			return new NestingLevel(curContentElems,tableLevelOrNull);
		}
	
	
	
		public virtual RtfContentElems getCurContentElems()
		{
			return curContentElems;
		}

		public virtual TableLevel tryGetTableLevel()
		{
			return tableLevel;
		}
	
		public virtual NestingLevel setCurContentElems(RtfContentElems /* RtfContentElems */ curContentElems)
		{
			SchemaException.ensure(curContentElems != null);
			return new NestingLevel(curContentElems,tableLevel);
		}

		/// <summary>
		/// Passing null clears the table level in the new instance.
		/// </summary>
		public virtual NestingLevel setTableLevel(TableLevel tableLevelOrNull)
		{
			return new NestingLevel(curContentElems,tableLevelOrNull);
		}
	
	
		public override bool Equals(object obj)
		{
			return (obj is NestingLevel && eq((NestingLevel)obj));
		}
	
		public virtual bool eq(NestingLevel /* NestingLevel */ obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Both fields must be equal; a missing table level equals only another missing one.
			if (eqCurContentElems(this,obj) && eqTableLevel(this,obj))
				return true;
			return false;
		}
	
		private static bool eqCurContentElems(NestingLevel o1, NestingLevel o2)
		{
			RtfContentElems f1 = o1.getCurContentElems();
			RtfContentElems f2 = o2.getCurContentElems();
			return 
				(f1 == null  ?  f2 == null  :  (f2 != null && f1.eq(f2)));
		}

		private static bool eqTableLevel(NestingLevel o1, NestingLevel o2)
		{
			TableLevel f1 = o1.tryGetTableLevel();
			TableLevel f2 = o2.tryGetTableLevel();
			return 
				(f1 == null  ?  f2 == null  :  (f2 != null && f1.eq(f2)));
		}

	
		public override string ToString()
		{
			var s = new io.StringWriter();
			s.Write("{");
			s.Write("curContentElems=");
			s.Write(getCurContentElems());
			s.Write(", ");
			s.Write("tableLevel=");
			// A missing table level prints as "null".
			s.Write((object)tryGetTableLevel() ?? "null");
			s.Write("}");
			return s.ToString();
		}
	
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				hash = TYPE_HASH;
				// Dereferences without a null check, relying on the non-null rule enforced when
				// the instance is built.
				hash ^= curContentElems.GetHashCode() + 1365593307;
				// An absent table level adds only the constant, so it still changes the hash.
				hash ^= (tableLevel != null) ? tableLevel.GetHashCode() + 678085030 : 678085030;
				// Zero is the "not computed" marker, so it is never kept as the result.
				hash = hash != 0 ? hash : TYPE_HASH;
			}
			return hash;
		}
	}

}
