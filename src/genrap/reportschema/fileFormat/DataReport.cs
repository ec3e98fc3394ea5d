/*
 * Groups a ReportSchema, its StoreNodes, the query arguments and two optional compact schemas into
 * one record with readonly fields. create and the setters for rpt, store and args reject null,
 * while oddl and ufs may be null, which is why their getters start with tryGet and their setters
 * accept null. Every setter builds a new DataReport that carries over the other four fields.
 * Equality and the cached hash both handle the optional fields when they are null, so two reports
 * without an ODDLCompact can still compare equal and hash alike.
 */
namespace genrap.reportschema.fileFormat
{
	using System;
	using genrap.odl.intf.types.erschema;
	using genrap.odl.intf.types.query;
	using genrap.reportschema.document;
	using genrap.reportschema.fileFormat;
	using genrap.ufn.intf.types;
	using schema.runtime.err;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataReport : schema.runtime.datatypes.ImmObject
	{

    private const int TYPE_HASH = -1067047522;
    /// <summary>
    /// Lazily cached hash with 0 meaning not yet computed; the readonly fields keep the cached
    /// value tied to this instance's contents.
    /// </summary>
    private int hash;
    private readonly genrap.reportschema.document.ReportSchema rpt;
    private readonly genrap.reportschema.fileFormat.StoreNodes store;
    /// <summary>
    /// Optional; null when the report carries no ODDLCompact.
    /// </summary>
    private readonly genrap.odl.intf.types.erschema.ODDLCompact oddl;
    private readonly genrap.odl.intf.types.query.RSQueryArgs args;
    /// <summary>
    /// Optional; null when the report carries no UFSchemaCompact.
    /// </summary>
    private readonly genrap.ufn.intf.types.UFSchemaCompact ufs;

		/// <summary>
		/// No checks here; create and the setters decide which arguments may be null.
		/// </summary>
		private DataReport(genrap.reportschema.document.ReportSchema rpt, genrap.reportschema.fileFormat.StoreNodes store, genrap.odl.intf.types.erschema.ODDLCompact oddl, genrap.odl.intf.types.query.RSQueryArgs args, genrap.ufn.intf.types.UFSchemaCompact ufs)
		{
			this.hash = 0;
			this.rpt = rpt;
			this.store = store;
			this.oddl = oddl;
			this.args = args;
			this.ufs = ufs;
		}

		/// <summary>
		/// Only rpt, store and args are checked; a null oddlOrNull or ufsOrNull is stored as given.
		/// </summary>
		public static genrap.reportschema.fileFormat.DataReport create(genrap.reportschema.document.ReportSchema rpt, genrap.reportschema.fileFormat.StoreNodes store, genrap.odl.intf.types.erschema.ODDLCompact oddlOrNull, genrap.odl.intf.types.query.RSQueryArgs args, genrap.ufn.intf.types.UFSchemaCompact ufsOrNull)
		{
			schema.runtime.err.SchemaException.ensure(rpt != null);
			schema.runtime.err.SchemaException.ensure(store != null);
			schema.runtime.err.SchemaException.ensure(args != null);
			return new genrap.reportschema.fileFormat.DataReport(rpt, store, oddlOrNull, args, ufsOrNull);
		}

		public virtual genrap.reportschema.document.ReportSchema getRpt()
		{
			return this.rpt;
		}

		public virtual genrap.reportschema.fileFormat.StoreNodes getStore()
		{
			return this.store;
		}

		public virtual genrap.odl.intf.types.erschema.ODDLCompact tryGetOddl()
		{
			// May return null, so callers must check before use.
			return this.oddl;
		}

		public virtual genrap.odl.intf.types.query.RSQueryArgs getArgs()
		{
			return this.args;
		}

		public virtual genrap.ufn.intf.types.UFSchemaCompact tryGetUfs()
		{
			return this.ufs;
		}

		public virtual genrap.reportschema.fileFormat.DataReport setRpt(genrap.reportschema.document.ReportSchema rpt)
		{
			schema.runtime.err.SchemaException.ensure(rpt != null);
			return new genrap.reportschema.fileFormat.DataReport(rpt, this.store, this.oddl, this.args, this.ufs);
		}

		public virtual genrap.reportschema.fileFormat.DataReport setStore(genrap.reportschema.fileFormat.StoreNodes store)
		{
			schema.runtime.err.SchemaException.ensure(store != null);
			return new genrap.reportschema.fileFormat.DataReport(this.rpt, store, this.oddl, this.args, this.ufs);
		}

		/// <summary>
		/// No check: passing null gives a new report without an ODDLCompact.
		/// </summary>
		public virtual genrap.reportschema.fileFormat.DataReport setOddl(genrap.odl.intf.types.erschema.ODDLCompact oddlOrNull)
		{
			return new genrap.reportschema.fileFormat.DataReport(this.rpt, this.store, oddlOrNull, this.args, this.ufs);
		}

		public virtual genrap.reportschema.fileFormat.DataReport setArgs(genrap.odl.intf.types.query.RSQueryArgs args)
		{
			schema.runtime.err.SchemaException.ensure(args != null);
			return new genrap.reportschema.fileFormat.DataReport(this.rpt, this.store, this.oddl, args, this.ufs);
		}

		/// <summary>
		/// Accepts null in the same way, giving a report without a UFSchemaCompact.
		/// </summary>
		public virtual genrap.reportschema.fileFormat.DataReport setUfs(genrap.ufn.intf.types.UFSchemaCompact ufsOrNull)
		{
			return new genrap.reportschema.fileFormat.DataReport(this.rpt, this.store, this.oddl, this.args, ufsOrNull);
		}

		public override bool Equals(Object obj)
		{
			return ( (obj is genrap.reportschema.fileFormat.DataReport) && eq( (genrap.reportschema.fileFormat.DataReport) obj));
		}

		public virtual bool eq(genrap.reportschema.fileFormat.DataReport obj)
		{
			if (obj==null)
			{
				return false;
			}
			if ((Object)this==obj)
			{
				return true;
			}
			// Compares fields in declaration order and stops at the first mismatch.
			return eqRpt(this, obj) && eqStore(this, obj) && eqOddl(this, obj) && eqArgs(this, obj) && eqUfs(this, obj);
		}

		private static bool eqRpt(genrap.reportschema.fileFormat.DataReport o1, genrap.reportschema.fileFormat.DataReport o2)
		{
			genrap.reportschema.document.ReportSchema v1 = o1.getRpt();
			genrap.reportschema.document.ReportSchema v2 = o2.getRpt();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqStore(genrap.reportschema.fileFormat.DataReport o1, genrap.reportschema.fileFormat.DataReport o2)
		{
			genrap.reportschema.fileFormat.StoreNodes v1 = o1.getStore();
			genrap.reportschema.fileFormat.StoreNodes v2 = o2.getStore();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqOddl(genrap.reportschema.fileFormat.DataReport o1, genrap.reportschema.fileFormat.DataReport o2)
		{
			genrap.odl.intf.types.erschema.ODDLCompact v1 = o1.tryGetOddl();
			genrap.odl.intf.types.erschema.ODDLCompact v2 = o2.tryGetOddl();
			// Two reports that both lack an ODDLCompact are equal on this field, one lacking and
			// one having are not, and otherwise ODDLCompact.eq decides.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqArgs(genrap.reportschema.fileFormat.DataReport o1, genrap.reportschema.fileFormat.DataReport o2)
		{
			genrap.odl.intf.types.query.RSQueryArgs v1 = o1.getArgs();
			genrap.odl.intf.types.query.RSQueryArgs v2 = o2.getArgs();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool eqUfs(genrap.reportschema.fileFormat.DataReport o1, genrap.reportschema.fileFormat.DataReport o2)
		{
			genrap.ufn.intf.types.UFSchemaCompact v1 = o1.tryGetUfs();
			genrap.ufn.intf.types.UFSchemaCompact v2 = o2.tryGetUfs();
			// Same null handling for the optional UFSchemaCompact, deferring to its eq when both
			// are present.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append( "{");
			buf.append( "rpt=");
			buf.append( (Object)getRpt());
			buf.append( ", ");
			buf.append( "store=");
			buf.append( (Object)getStore());
			buf.append( ", ");
			buf.append( "oddl=");
			// tryGetOddl may give null here; it is appended as an Object like the other fields.
			buf.append( (Object)tryGetOddl());
			buf.append( ", ");
			buf.append( "args=");
			buf.append( (Object)getArgs());
			buf.append( ", ");
			buf.append( "ufs=");
			buf.append( (Object)tryGetUfs());
			buf.append( "}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = ( -1067047522);
				// rpt, store and args are dereferenced directly because create and the setters
				// guarantee they are non-null.
				h = h^( rpt.GetHashCode()+ 1227387558);
				h = h^( store.GetHashCode()+ -1595521647);
				// A null oddl contributes only its offset, -605792659, so the hash never
				// dereferences a missing schema.
				h = h^( oddl != null ? oddl.GetHashCode()+ -605792659 : -605792659);
				h = h^( args.GetHashCode()+ -606196179);
				// Same pattern for ufs: a missing schema contributes 1227390130 alone.
				h = h^( ufs != null ? ufs.GetHashCode()+ 1227390130 : 1227390130);
				// Zero is the "not computed" marker, so a zero result is replaced by -1067047522.
				this.hash = (h != 0)?h:-1067047522;
			}
			return this.hash;
		}



		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first with its result unused; the shallow copy then shares
			// every field reference with this report.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}		
	}
}
