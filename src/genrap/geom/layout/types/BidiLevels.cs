/*
 * Holds an immutable pair: an int first level and a non-null NextLevels value. New instances come
 * only from create or the set methods, and each set method builds a fresh object and leaves the
 * receiver unchanged. Equals, eq and GetHashCode all use both fields, and the hash is cached in a
 * mutable field the first time it is requested.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System.Text;

namespace genrap.geom.layout.types
{
	public class BidiLevels: ImmObject
	{
		const int TYPE_HASH = -1730459717 /*Genrap.Schema.genrap.geom.layout.types.BidiLevels*/;
		private int hash = 0;

		private readonly int firstLevel;
		private readonly NextLevels nextLevels;

		private BidiLevels(int firstLevel, NextLevels nextLevels)
		{
			this.firstLevel = firstLevel;
			this.nextLevels = nextLevels;
		}
		
		/// <summary>
		/// Rejects a null nextLevels through SchemaException.ensure. GetHashCode depends on this,
		/// because it calls nextLevels.GetHashCode without a null check; setNextLevels repeats the
		/// same guard.
		/// </summary>
		public static BidiLevels create(int firstLevel, NextLevels nextLevels)
		{
			SchemaException.ensure((nextLevels != null));
			return new BidiLevels(firstLevel, nextLevels);
		}
		
		public virtual int getFirstLevel()
		{
			return firstLevel;
		}

		public virtual NextLevels getNextLevels()
		{
			return nextLevels;
		}

		public virtual BidiLevels setFirstLevel( int  firstLevel)
		{
			return new BidiLevels(firstLevel, nextLevels);
		}

		public virtual BidiLevels setNextLevels( NextLevels  nextLevels)
		{
			SchemaException.ensure((nextLevels != null));
			return new BidiLevels(firstLevel, nextLevels);
		}

		public override bool Equals(object obj)
		{
			return (obj is BidiLevels) && eq((BidiLevels) obj);
		}

		public virtual bool eq( BidiLevels  obj)
		{
			if (obj == null) return false;

			if (this == obj) return true;

			return eqFirstLevel(this, obj) && eqNextLevels(this, obj);
		}

		private static bool eqFirstLevel( BidiLevels  o1, BidiLevels  o2)
		{
			int v1 = o1.getFirstLevel();
			int v2 = o2.getFirstLevel();
			return (v1 == v2);
		}

		private static  bool eqNextLevels( BidiLevels  o1, BidiLevels  o2)
		{
			NextLevels v1 = o1.getNextLevels();
			NextLevels v2 = o2.getNextLevels();
			return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
		}

		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("firstLevel=");
			buf.Append(getFirstLevel());
			buf.Append(", ");
			buf.Append("nextLevels=");
			buf.Append(getNextLevels());
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode() {
			// Zero marks a hash that has not been computed yet, so a computed zero is stored as
			// TYPE_HASH instead; otherwise the value would be recomputed on every call.
			if (hash == 0) {
				int result = TYPE_HASH;
				result ^= firstLevel + 2021730308;
				result ^= nextLevels.GetHashCode() + 722348946;
				hash = (result==0) ? TYPE_HASH : result;
			}
			return hash;
		}
	}
}
