/*
 * Holds an immutable pair: an int first level and a non-null NextLevelsForParElem. It has the same
 * shape as BidiLevels but a different type hash and field salt. Instances come only from create or
 * the set methods, and each returns a new object and leaves the receiver as it was. Equality
 * compares both fields and hands the second to NextLevelsForParElem.eq; the hash is computed on
 * first use and then cached.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System.Text;

namespace genrap.geom.layout.types
{
	public class BidiLevelsForParElem: ImmObject
	{
		const int TYPE_HASH = 1067726050 /*Genrap.Schema.genrap.geom.layout.types.BidiLevelsForParElem*/;
		private int hash = 0;

		private readonly int firstLevel;
		private readonly NextLevelsForParElem nextLevelsForParElem;

		private BidiLevelsForParElem(int firstLevel, NextLevelsForParElem nextLevelsForParElem)
		{
			this.firstLevel = firstLevel;
			this.nextLevelsForParElem = nextLevelsForParElem;
		}

		/// <summary>
		/// Guards the non-null rule for nextLevelsForParElem that ToString and GetHashCode rely on.
		/// setNextLevelsForParElem repeats the same check, while setFirstLevel needs none because
		/// it reuses the field that was already checked.
		/// </summary>
		public static BidiLevelsForParElem create(int firstLevel, NextLevelsForParElem nextLevelsForParElem)
		{
			SchemaException.ensure((nextLevelsForParElem != null));
			return new BidiLevelsForParElem(firstLevel, nextLevelsForParElem);
		}
		
		public virtual int getFirstLevel()
		{
			return firstLevel;
		}

		public virtual NextLevelsForParElem getNextLevelsForParElem()
		{
			return nextLevelsForParElem;
		}

		public virtual  BidiLevelsForParElem setFirstLevel( int  firstLevel)
		{
			return new BidiLevelsForParElem(firstLevel, nextLevelsForParElem);
		}

		public virtual  BidiLevelsForParElem setNextLevelsForParElem( NextLevelsForParElem  nextLevelsForParElem)
		{
			SchemaException.ensure((nextLevelsForParElem != null));
			return new BidiLevelsForParElem(firstLevel, nextLevelsForParElem);
		}

		public override  bool Equals(object obj)
		{
			return (obj is BidiLevelsForParElem) && eq((BidiLevelsForParElem) obj);
		}

		public virtual bool eq(BidiLevelsForParElem  obj)
		{
			if (obj == null) return false;

			if (this == obj) return true;

			return eqFirstLevel(this, obj) && eqNextLevelsForParElem(this, obj);
		}

		private static bool eqFirstLevel(BidiLevelsForParElem  o1, BidiLevelsForParElem  o2)
		{
			int v1 = o1.getFirstLevel();
			int v2 = o2.getFirstLevel();
			return (v1 == v2);
		}

		private static  bool eqNextLevelsForParElem( BidiLevelsForParElem  o1, BidiLevelsForParElem  o2)
		{
			NextLevelsForParElem v1 = o1.getNextLevelsForParElem();
			NextLevelsForParElem v2 = o2.getNextLevelsForParElem();
			return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
		}

		public override string ToString() 
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("firstLevel=");
			buf.Append(getFirstLevel());
			buf.Append(", ");
			buf.Append("nextLevelsForParElem=");
			buf.Append(getNextLevelsForParElem());
			buf.Append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode() 
		{
			// The cache uses zero as its empty marker, so a computed zero is replaced by
			// TYPE_HASH. The field is filled on the first call, and later calls return it
			// directly.
			if (hash == 0) {
				int result = TYPE_HASH;
				result ^= firstLevel + 2021730308;
				result ^= nextLevelsForParElem.GetHashCode() + 300513273;
				hash = (result==0) ? TYPE_HASH : result;
			}
			return hash;
		}
	}
}
