/*
 * An immutable record like AppendUfnResult, except that the server option is an AppendUfnServerOpt
 * that must be non-null. create checks both oddl and serverOpt with SchemaException.ensure, and so
 * do setOddl and setServerOpt, while the flags changedUfn and emptyODDL carry no constraint. Each
 * set method returns a new instance with one field changed. eq compares oddl, the flags and
 * serverOpt in that order, using the nested types' eq methods, and GetHashCode caches an XOR mix
 * of all four fields.
 */
namespace genrap.ui.appLogic.mgrs.types
{

	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	public class AppendUfnResultFull : ImmObject
	{
		private const int TYPE_HASH = - 383675633;
		
		private readonly ODDLSchema oddl;
		private readonly bool changedUfn;
		private readonly bool emptyODDL;
		private readonly AppendUfnServerOpt serverOpt;
		
		/// <summary>
		/// Hash cache, zero until computed; new instances from the set methods start at zero again.
		/// </summary>
		private int hash;
		
		private AppendUfnResultFull(ODDLSchema oddl, bool changedUfn, bool emptyODDL, AppendUfnServerOpt serverOpt)
		{
			this.oddl = oddl;
			this.changedUfn = changedUfn;
			this.emptyODDL = emptyODDL;
			this.serverOpt = serverOpt;
		}
		
		/// <summary>
		/// The bool flags get a constant true check, and only the two references are tested for
		/// null.
		/// </summary>
		public static AppendUfnResultFull create(ODDLSchema oddl, bool changedUfn, bool emptyODDL, AppendUfnServerOpt serverOpt)
		{
			SchemaException.ensure((oddl != null));
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure((serverOpt != null));
			return new AppendUfnResultFull(oddl, changedUfn, emptyODDL, serverOpt);
		}
		
		public virtual ODDLSchema getOddl()
		{
			return oddl;
		}
		
		public virtual bool getChangedUfn()
		{
			return changedUfn;
		}
		
		public virtual bool getEmptyODDL()
		{
			return emptyODDL;
		}
		
		public virtual AppendUfnServerOpt getServerOpt()
		{
			return serverOpt;
		}
		
		public virtual AppendUfnResultFull setOddl(ODDLSchema oddl)
		{
			SchemaException.ensure((oddl != null));
			return new AppendUfnResultFull(oddl, changedUfn, emptyODDL, serverOpt);
		}
		
		public virtual AppendUfnResultFull setChangedUfn(bool changedUfn)
		{
			SchemaException.ensure(true);
			return new AppendUfnResultFull(oddl, changedUfn, emptyODDL, serverOpt);
		}
		
		public virtual AppendUfnResultFull setEmptyODDL(bool emptyODDL)
		{
			SchemaException.ensure(true);
			return new AppendUfnResultFull(oddl, changedUfn, emptyODDL, serverOpt);
		}
		
		/// <summary>
		/// Keeps the non-null rule, so serverOpt cannot be cleared on an existing record.
		/// </summary>
		public virtual AppendUfnResultFull setServerOpt(AppendUfnServerOpt serverOpt)
		{
			SchemaException.ensure((serverOpt != null));
			return new AppendUfnResultFull(oddl, changedUfn, emptyODDL, serverOpt);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is AppendUfnResultFull?eq((AppendUfnResultFull) obj):false;
		}
		
		/// <summary>
		/// Null returns false, and the same reference returns true before any field is compared.
		/// </summary>
		public virtual bool eq(AppendUfnResultFull obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqOddl(this, obj) && eqChangedUfn(this, obj) && eqEmptyODDL(this, obj) && eqServerOpt(this, obj);
		}
		
		private static bool eqOddl(AppendUfnResultFull o1, AppendUfnResultFull o2)
		{
			ODDLSchema v1 = o1.getOddl();
			ODDLSchema v2 = o2.getOddl();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		
		private static bool eqChangedUfn(AppendUfnResultFull o1, AppendUfnResultFull o2)
		{
			bool v1 = o1.getChangedUfn();
			bool v2 = o2.getChangedUfn();
			return (v1 == v2?1:0) != 0;
		}
		
		private static bool eqEmptyODDL(AppendUfnResultFull o1, AppendUfnResultFull o2)
		{
			bool v1 = o1.getEmptyODDL();
			bool v2 = o2.getEmptyODDL();
			return (v1 == v2?1:0) != 0;
		}
		
		/// <summary>
		/// Compares through AppendUfnServerOpt.eq; a null on one side only yields false.
		/// </summary>
		private static bool eqServerOpt(AppendUfnResultFull o1, AppendUfnResultFull o2)
		{
			AppendUfnServerOpt v1 = o1.getServerOpt();
			AppendUfnServerOpt v2 = o2.getServerOpt();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		
        public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("oddl=");
			sb.Append(getOddl());
			sb.Append(", ");
			sb.Append("changedUfn=");
			sb.Append(getChangedUfn()?"true":"false");
			sb.Append(", ");
			sb.Append("emptyODDL=");
			sb.Append(getEmptyODDL()?"true":"false");
			sb.Append(", ");
			sb.Append("serverOpt=");
			// serverOpt is appended as an object, so its own ToString supplies the text.
			sb.Append(getServerOpt());
			sb.Append("}");
			return sb.ToString();
		}
		
        public override int GetHashCode()
		{
			if (hash == 0)
			{
				//Start with TYPE_HASH to ensure a different hashCode for an object with all zero hashed-fields
				int h = TYPE_HASH;
				h ^= oddl.GetHashCode() + - 605792659;
				// Uses the same flag constants as AppendUfnResult: when false, changedUfn XORs in
				// -69049850 and emptyODDL XORs in 656442213.
				h ^= !changedUfn?- 69049850:69049849;
				h ^= !emptyODDL?656442213:- 656442214;
				// serverOpt is hashed without a null test, relying on the ensure checks in create
				// and setServerOpt.
				h ^= serverOpt.GetHashCode() + 566268192;
				// Zero becomes TYPE_HASH so that the cache is never mistaken for unset.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
