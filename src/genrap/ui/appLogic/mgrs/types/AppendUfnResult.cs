/*
 * An immutable result record holding an ODDLSchema, two flags changedUfn and emptyODDL, and an
 * optional DatabaseServerOption. Only oddl is required to be non-null: create and setOddl test it
 * with SchemaException.ensure. dbServerOpt may be null and is read through tryGetDbServerOpt. Each
 * set method returns a copy with one field replaced, and eq compares the four fields in order,
 * treating two absent server options as equal. GetHashCode computes and caches an XOR mix that
 * gives a null option its own fixed contribution.
 */
namespace genrap.ui.appLogic.mgrs.types
{

	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using DatabaseServerOption = genrap.ufn.intf.types.DatabaseServerOption;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	public class AppendUfnResult : ImmObject
	{
		private const int TYPE_HASH = 1445801056;
		
		private readonly ODDLSchema oddl;
		private readonly bool changedUfn;
		private readonly bool emptyODDL;
		/// <summary>
		/// May be null, as the OrNull parameter names and the try prefix on the getter indicate.
		/// </summary>
		private readonly DatabaseServerOption dbServerOpt;
		
		/// <summary>
		/// Cached hash, zero until the first GetHashCode call.
		/// </summary>
		private int hash;
		
		private AppendUfnResult(ODDLSchema oddl, bool changedUfn, bool emptyODDL, DatabaseServerOption dbServerOpt)
		{
			this.oddl = oddl;
			this.changedUfn = changedUfn;
			this.emptyODDL = emptyODDL;
			this.dbServerOpt = dbServerOpt;
		}
		
		/// <summary>
		/// The two bool arguments get the constant true as their check, and no check runs for
		/// dbServerOptOrNull.
		/// </summary>
		public static AppendUfnResult create(ODDLSchema oddl, bool changedUfn, bool emptyODDL, DatabaseServerOption dbServerOptOrNull)
		{
			SchemaException.ensure((oddl != null));
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new AppendUfnResult(oddl, changedUfn, emptyODDL, dbServerOptOrNull);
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
		
		public virtual DatabaseServerOption tryGetDbServerOpt()
		{
			return dbServerOpt;
		}
		
		public virtual AppendUfnResult setOddl(ODDLSchema oddl)
		{
			SchemaException.ensure((oddl != null));
			return new AppendUfnResult(oddl, changedUfn, emptyODDL, dbServerOpt);
		}
		
		public virtual AppendUfnResult setChangedUfn(bool changedUfn)
		{
			SchemaException.ensure(true);
			return new AppendUfnResult(oddl, changedUfn, emptyODDL, dbServerOpt);
		}
		
		public virtual AppendUfnResult setEmptyODDL(bool emptyODDL)
		{
			SchemaException.ensure(true);
			return new AppendUfnResult(oddl, changedUfn, emptyODDL, dbServerOpt);
		}
		
		/// <summary>
		/// Unlike the other set methods, no ensure call runs here, so passing null clears the
		/// option.
		/// </summary>
		public virtual AppendUfnResult setDbServerOpt(DatabaseServerOption dbServerOptOrNull)
		{
			return new AppendUfnResult(oddl, changedUfn, emptyODDL, dbServerOptOrNull);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is AppendUfnResult?eq((AppendUfnResult) obj):false;
		}
		
		public virtual bool eq(AppendUfnResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqOddl(this, obj) && eqChangedUfn(this, obj) && eqEmptyODDL(this, obj) && eqDbServerOpt(this, obj);
		}
		
		private static bool eqOddl(AppendUfnResult o1, AppendUfnResult o2)
		{
			ODDLSchema v1 = o1.getOddl();
			ODDLSchema v2 = o2.getOddl();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		
		private static bool eqChangedUfn(AppendUfnResult o1, AppendUfnResult o2)
		{
			bool v1 = o1.getChangedUfn();
			bool v2 = o2.getChangedUfn();
			return (v1 == v2?1:0) != 0;
		}
		
		private static bool eqEmptyODDL(AppendUfnResult o1, AppendUfnResult o2)
		{
			bool v1 = o1.getEmptyODDL();
			bool v2 = o2.getEmptyODDL();
			return (v1 == v2?1:0) != 0;
		}
		
		private static bool eqDbServerOpt(AppendUfnResult o1, AppendUfnResult o2)
		{
			DatabaseServerOption v1 = o1.tryGetDbServerOpt();
			DatabaseServerOption v2 = o2.tryGetDbServerOpt();
			// Both null compares equal and one null against a value compares unequal; otherwise
			// DatabaseServerOption.eq decides.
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
			sb.Append("dbServerOpt=");
			// An absent option is written out as the text null, because appending a null object
			// would add nothing.
			sb.Append(tryGetDbServerOpt() != null?tryGetDbServerOpt().ToString():"null");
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
				// Each bool adds one of two fixed values. For example, changedUfn false XORs in
				// -69049850 and changedUfn true XORs in 69049849.
				h ^= !changedUfn?- 69049850:69049849;
				h ^= !emptyODDL?656442213:- 656442214;
				// A null option still XORs in -82090430, the same offset that a present option
				// adds to its own hash.
				h ^= dbServerOpt != null?dbServerOpt.GetHashCode() + - 82090430:- 82090430;
				// Zero is swapped for TYPE_HASH to keep the hash == 0 cache test meaningful.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
