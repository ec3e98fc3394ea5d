// Unique names for one SQL query being planned: table aliases, internal table references and
// value references, each numbered from 1 with its own prefix so they never clash with each other
// or with the planner's other aliases (v, c, sa).
namespace genrap.odl_sql.engine.planner.common
{
	public class AliasGen
	{
		private int aliasCount;
		private int tblRefCount;
		private int valRefCount;

		public AliasGen()
		{
			aliasCount = 0;
			tblRefCount = 0;
			valRefCount = 0;
		}

		/// <summary>
		/// A generator that goes on from this one's counters, so a subquery planned on the copy gets
		/// names unused so far, while this one is left as it is.
		/// </summary>
		public virtual AliasGen getCopy()
		{
			AliasGen copy = new AliasGen();
			copy.aliasCount = aliasCount;
			copy.tblRefCount = tblRefCount;
			copy.valRefCount = valRefCount;
			return copy;
		}

		/// <summary>
		/// Table alias as written in the SQL text: "ta1", "ta2", ...
		/// </summary>
		public virtual string genAlias()
		{
			aliasCount++;
			return "ta" + aliasCount;
		}

		/// <summary>
		/// Reference by which the planner finds a table of a core: "tr1", "tr2", ...
		/// </summary>
		public virtual string genTblRef()
		{
			tblRefCount++;
			return "tr" + tblRefCount;
		}

		/// <summary>
		/// Reference of a computed value (group-by key, aggregate): "gv1", "gv2", ...
		/// </summary>
		public virtual string genValRef()
		{
			valRefCount++;
			return "gv" + valRefCount;
		}
	}
}
