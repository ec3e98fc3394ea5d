/*
 * Holds five values (a user id string, an ERSchema, a UFNames, an InitReport and a NewElemStyle)
 * as an immutable value object. New instances come from create or from a set method. Each of these
 * checks its arguments with SchemaException.ensure and then builds a fresh object through the
 * private constructor, so the receiver is never changed. eq compares the five fields in a fixed
 * order. GetHashCode folds the same fields into one value, which it computes on first use and then
 * caches in hash.
 */
namespace genrap.logic.intf.types
{
	using System;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertInitReportCmd : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Seeds GetHashCode, and is also the value stored when the folded hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 712887773;
		
		/// <summary>
		/// Cached hash. Zero means not yet computed, which is why GetHashCode never stores zero as
		/// a result.
		/// </summary>
		private int hash;
		
		public virtual string getUserId()
		{
			return userId;
		}
		
		public virtual genrap.odl.intf.types.erschema.ERSchema getSchema()
		{
			return this.schema;
		}
		
		public virtual genrap.ufn.intf.types.UFNames getUfn()
		{
			return this.ufn;
		}
		
		public virtual genrap.reportschema.document.InitReport getInitReport()
		{
			return initReport;
		}
		
		public virtual genrap.manip.intf.types.NewElemStyle getStyle()
		{
			return style;
		}
		
		/// <summary>
		/// Returns a new command with userId replaced and the other four fields copied from this
		/// one. The receiver keeps its old value, so callers must use the returned object.
		/// </summary>
		public virtual InsertInitReportCmd setUserId(string userId)
		{
			{
				// global:: is required because, inside this class, the field named schema hides
				// the schema namespace.
				global::schema.runtime.err.SchemaException.ensure(userId != null);
			}
			return new InsertInitReportCmd(userId, this.schema, this.ufn, initReport, style);
		}
		
		public virtual InsertInitReportCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(schema != null);
			}
			return new InsertInitReportCmd(userId, schema, this.ufn, initReport, style);
		}
		
		public virtual InsertInitReportCmd setUfn(genrap.ufn.intf.types.UFNames ufn)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(ufn != null);
			}
			return new InsertInitReportCmd(userId, this.schema, ufn, initReport, style);
		}
		
		public virtual InsertInitReportCmd setInitReport(genrap.reportschema.document.InitReport initReport)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(initReport != null);
			}
			return new InsertInitReportCmd(userId, this.schema, this.ufn, initReport, style);
		}
		
		public virtual InsertInitReportCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(style != null);
			}
			return new InsertInitReportCmd(userId, this.schema, this.ufn, initReport, style);
		}
		
		/// <summary>
		/// The is test turns down null and other types before the cast, so eq only ever sees an
		/// InsertInitReportCmd. Subclasses also pass the test, since the class is not sealed.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is InsertInitReportCmd && eq((InsertInitReportCmd) obj);
		}
		
		public virtual bool eq(InsertInitReportCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The check short-circuits in the order userId, schema, ufn, initReport, style, so the
			// first field that differs ends the comparison.
			return eqUserId(this, obj) && eqSchema(this, obj) && eqUfn(this, obj) && eqInitReport(this, obj) && eqStyle(this, obj);
		}

		private static bool eqUserId(InsertInitReportCmd o1, InsertInitReportCmd o2)
		{
			{
				string p1 = o1.getUserId();
				string p2 = o2.getUserId();
				// Two nulls count as equal and one null as unequal. Otherwise the strings are
				// compared with StringImpl.equals.
				return (p1 == null)?p2 == null:(p2 == null)?false:com.ms.vjsharp.lang.StringImpl.equals(p1, (System.Object) p2);
			}
		}
		
		private static bool eqSchema(InsertInitReportCmd o1, InsertInitReportCmd o2)
		{
			{
				genrap.odl.intf.types.erschema.ERSchema p1 = o1.getSchema();
				genrap.odl.intf.types.erschema.ERSchema p2 = o2.getSchema();
				// Uses ERSchema.eq rather than Equals, so schema equality is whatever that type's
				// eq defines. The same pattern holds for ufn, initReport and style below.
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}
		
		private static bool eqUfn(InsertInitReportCmd o1, InsertInitReportCmd o2)
		{
			{
				genrap.ufn.intf.types.UFNames p1 = o1.getUfn();
				genrap.ufn.intf.types.UFNames p2 = o2.getUfn();
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}
		
		private static bool eqInitReport(InsertInitReportCmd o1, InsertInitReportCmd o2)
		{
			{
				genrap.reportschema.document.InitReport p1 = o1.getInitReport();
				genrap.reportschema.document.InitReport p2 = o2.getInitReport();
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}
		
		private static bool eqStyle(InsertInitReportCmd o1, InsertInitReportCmd o2)
		{
			{
				genrap.manip.intf.types.NewElemStyle p1 = o1.getStyle();
				genrap.manip.intf.types.NewElemStyle p2 = o2.getStyle();
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}

		public  override string ToString()
		{
			// Builds text such as {userId=u1, schema=S, ufn=U, initReport=R, style=T}, where each
			// part is the field's own string form.
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("userId=");
			buf.Append(getUserId());
			buf.Append(", ");
			buf.Append("schema=");
			buf.Append(getSchema());
			buf.Append(", ");
			buf.Append("ufn=");
			buf.Append(getUfn());
			buf.Append(", ");
			buf.Append("initReport=");
			buf.Append(getInitReport());
			buf.Append(", ");
			buf.Append("style=");
			buf.Append(getStyle());
			buf.Append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash gets its own constant added before the XOR, so an equal value
				// sitting in different fields adds differently. The fields are used without null
				// checks, relying on create and the set methods having passed only non-null
				// values.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598);
				h = h ^ (this.schema.GetHashCode() + 2062515953);
				h = h ^ (this.ufn.GetHashCode() + 1227390125);
				h = h ^ (initReport.GetHashCode() + - 1878017100);
				h = h ^ (style.GetHashCode() + - 1595512223);
				// If the XOR result is 0, TYPE_HASH (712887773) is stored instead. That keeps 0
				// meaning not computed, so the work is not repeated on every call.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}

		private readonly string userId;
		
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		
		private readonly genrap.ufn.intf.types.UFNames ufn;
		
		private readonly genrap.reportschema.document.InitReport initReport;
		
		private readonly genrap.manip.intf.types.NewElemStyle style;
		
		/// <summary>
		/// Being private, this constructor is reached only through create and the set methods,
		/// which check their arguments first. It performs no checks of its own.
		/// </summary>
		private InsertInitReportCmd(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.InitReport initReport, genrap.manip.intf.types.NewElemStyle style)
		{
			hash = 0;
			this.userId = userId;
			this.schema = schema;
			this.ufn = ufn;
			this.initReport = initReport;
			this.style = style;
		}
		
		/// <summary>
		/// Checks all five arguments with ensure, in parameter order, before constructing.
		/// </summary>
		public static InsertInitReportCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.InitReport initReport, genrap.manip.intf.types.NewElemStyle style)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(userId != null);
			}
			{
				global::schema.runtime.err.SchemaException.ensure(schema != null);
			}
			{
				global::schema.runtime.err.SchemaException.ensure(ufn != null);
			}
			{
				global::schema.runtime.err.SchemaException.ensure(initReport != null);
			}
			{
				global::schema.runtime.err.SchemaException.ensure(style != null);
			}
			return new InsertInitReportCmd(userId, schema, ufn, initReport, style);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			{
				// ObjectImpl.clone runs first, so an exception it raises stops the copy. The
				// object returned is base.MemberwiseClone's shallow copy, which shares the field
				// objects and the cached hash.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
	}
}
