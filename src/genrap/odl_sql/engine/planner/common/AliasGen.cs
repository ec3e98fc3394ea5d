namespace genrap.odl_sql.engine.planner.common
{
	using System;

	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

	/// <summary>
	/// Generator aliasů,vr,ref - globální vzhledem ke konkrétnímu query.
	/// </summary>
	public class AliasGen
	{
		// odpovědnost : definice aliasu ve všech tabulkových výrazech (from, values, join)
		private int nextAlias;
		// odpovědnost : definice names ve with
		private int nextValRef;
		// odpovědnost : definice names ve with
		private int nextTableRef;

		/// <summary>
		/// Used only by getCopy to carry the counters over as they stand.
		/// </summary>
		private AliasGen(int nextAlias, int nextValRef, int nextTableRef)
		{
			this.nextAlias = nextAlias;
			this.nextValRef = nextValRef;
			this.nextTableRef = nextTableRef;
		}

		/// <summary>
		/// All three counters start at 1, so the first names are t1, vr1 and tr1.
		/// </summary>
		public AliasGen()
		{
			this.nextAlias = 1;
			this.nextValRef = 1;
			this.nextTableRef = 1;
		}

		/// <summary>
		/// Each counter only grows, so names from one generator never repeat; the t, vr and tr
		/// prefixes keep the three sequences apart.
		/// </summary>
		public virtual string genAlias()
		{
			string result = "t" + nextAlias;
			nextAlias++;
			return result;
		}

		public virtual string genValRef()
		{
			string result = "vr" + nextValRef;
			nextValRef++;
			return result;
		}

		public virtual string genTblRef()
		{
			string result = "tr" + nextTableRef;
			nextTableRef++;
			return result;
		}


		/// <summary>
		/// The copy continues from the current counters but advances on its own, so names made from
		/// the copy and from this generator can coincide.
		/// </summary>
		public virtual AliasGen getCopy()
		{
			return new AliasGen(nextAlias, nextValRef, nextTableRef);
		}

		virtual public object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
