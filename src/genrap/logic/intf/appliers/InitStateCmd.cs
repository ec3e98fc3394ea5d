/*
 * Holds eight values in one object: a ReportSchema, LimitedTreeData, UFSchema, ERSchema,
 * SimpleDataDict, VisualFlags and two bool flags. Instances come only from create, which rejects
 * null for each of the six reference arguments through SchemaException.ensure. Every field except
 * the cached hash is readonly. Each set method leaves the receiver as it is and returns a fresh
 * instance that differs in one field. Equality compares all eight fields in declaration order
 * through each field type's eq, and GetHashCode folds the same fields into a value computed on
 * first use and then cached.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using genrap.odl.intf.types.datatypes;	
	using genrap.odl.intf.types.erschema;	
	using genrap.reportschema;	
	using genrap.reportschema.document;	
	using genrap.ufn.intf.types;	
	using schema.runtime.datatypes;	
	using schema.runtime.err;
	using genrap.config;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InitStateCmd : ImmObject
	{
		private readonly ReportSchema report;

		private readonly LimitedTreeData data;

		private readonly UFSchema ufn;

		private readonly bool convert;

		private readonly ERSchema fileSchema;

		private readonly SimpleDataDict sdd;

		private readonly VisualFlags vf;

		private readonly bool renderingInProgress;

		/// <summary>
		/// Starting value for GetHashCode, and also the value stored when the folded result is
		/// zero, so a computed hash is never zero.
		/// </summary>
		private const int TYPE_HASH = -545604551;

		/// <summary>
		/// Cached hash, where 0 means not yet computed. It is not readonly because GetHashCode
		/// fills it on the first call, and a MemberwiseClone copy inherits whatever value is
		/// already cached.
		/// </summary>
		private int hash;

		/// <summary>
		/// Private, so instances come only from create and the set methods, which check their
		/// arguments first. GetHashCode relies on that, because it dereferences the reference
		/// fields without any null check.
		/// </summary>
		private InitStateCmd(ReportSchema report, LimitedTreeData data, UFSchema ufn, bool convert, ERSchema fileSchema, SimpleDataDict sdd, VisualFlags vf, bool renderingInProgress)
		{
			hash = 0;
			this.report = report;
			this.data = data;
			this.ufn = ufn;
			this.convert = convert;
			this.fileSchema = fileSchema;
			this.sdd = sdd;
			this.vf = vf;
			this.renderingInProgress = renderingInProgress;
		}

		/// <summary>
		/// The only public factory. Each reference argument must be non-null or
		/// SchemaException.ensure fails, while both bool arguments accept either value.
		/// </summary>
		public static InitStateCmd create(ReportSchema report, LimitedTreeData data, UFSchema ufn, bool convert, ERSchema fileSchema, SimpleDataDict sdd, VisualFlags vf, bool renderingInProgress)
		{
			SchemaException.ensure(report != null);
			SchemaException.ensure(data != null);
			SchemaException.ensure(ufn != null);
			SchemaException.ensure(true);
			SchemaException.ensure(fileSchema != null);
			SchemaException.ensure(sdd != null);
			SchemaException.ensure(vf != null);
			SchemaException.ensure(true);
			return new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
		}

		public virtual ReportSchema getReport()
		{
			return report;
		}

		public virtual LimitedTreeData getData()
		{
			return data;
		}

		public virtual UFSchema getUfn()
		{
			return ufn;
		}

		public virtual bool getConvert()
		{
			return convert;
		}

		public virtual ERSchema getFileSchema()
		{
			return fileSchema;
		}

		public virtual SimpleDataDict getSdd()
		{
			return sdd;
		}

		public virtual VisualFlags getVf()
		{
			return vf;
		}

		public virtual bool getRenderingInProgress()
		{
			return renderingInProgress;
		}

		/// <summary>
		/// The parameter shadows the field, so the new report goes in while every other field is
		/// copied from this instance. The new object starts with hash 0, so its hash is recomputed
		/// rather than inherited. The other set methods follow the same pattern.
		/// </summary>
		public virtual InitStateCmd setReport(ReportSchema report)
		{
			SchemaException.ensure(report != null);
			return new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
		}

		public virtual InitStateCmd setData(LimitedTreeData data)
		{
			SchemaException.ensure(data != null);
			return new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
		}

		public virtual InitStateCmd setUfn(UFSchema ufn)
		{
			SchemaException.ensure(ufn != null);
			return new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
		}

		public virtual InitStateCmd setConvert(bool convert)
		{
			SchemaException.ensure(true);
			return new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
		}

		public virtual InitStateCmd setFileSchema(ERSchema fileSchema)
		{
			SchemaException.ensure(fileSchema != null);
			return new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
		}

		public virtual InitStateCmd setSdd(SimpleDataDict sdd)
		{
			SchemaException.ensure(sdd != null);
			return new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
		}

		public virtual InitStateCmd setVf(VisualFlags vf)
		{
			SchemaException.ensure(vf != null);
			return new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
		}

		public virtual InitStateCmd setRenderingInProgress(bool renderingInProgress)
		{
			SchemaException.ensure(true);
			return new InitStateCmd(report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
		}

		/// <summary>
		/// The is test also matches subclasses. Null and other types give false without eq being
		/// called.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is InitStateCmd && eq((InitStateCmd) obj);
		}

		public virtual bool eq(InitStateCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Reference identity skips the eight field comparisons.
			if ((object) this == (object) obj)
			{
				return true;
			}
			// The && chain stops at the first mismatch, so later comparisons, including the two
			// bool ones, run only when all earlier fields matched.
			return eqReport(this, obj) && eqData(this, obj) && eqUfn(this, obj) && eqConvert(this, obj) && eqFileSchema(this, obj) && eqSdd(this, obj) && eqVf(this, obj) && eqRenderingInProgress(this, obj);
		}

		private static bool eqReport(InitStateCmd o1, InitStateCmd o2)
		{
			ReportSchema a = o1.getReport();
			ReportSchema b = o2.getReport();
			// This null-safe pattern is shared by every reference comparison: two nulls are equal,
			// a single null is not, and otherwise the field type's eq decides. It reads through
			// the virtual getters, so a subclass getter returning null is handled here.
			return (a == null) ? (b == null) : (b != null && a.eq(b));
		}

		private static bool eqData(InitStateCmd o1, InitStateCmd o2)
		{
			LimitedTreeData a = o1.getData();
			LimitedTreeData b = o2.getData();
			return (a == null) ? (b == null) : (b != null && a.eq(b));
		}

		private static bool eqUfn(InitStateCmd o1, InitStateCmd o2)
		{
			UFSchema a = o1.getUfn();
			UFSchema b = o2.getUfn();
			return (a == null) ? (b == null) : (b != null && a.eq(b));
		}

		private static bool eqConvert(InitStateCmd o1, InitStateCmd o2)
		{
			bool a = o1.getConvert();
			bool b = o2.getConvert();
			return a == b;
		}

		private static bool eqFileSchema(InitStateCmd o1, InitStateCmd o2)
		{
			ERSchema a = o1.getFileSchema();
			ERSchema b = o2.getFileSchema();
			return (a == null) ? (b == null) : (b != null && a.eq(b));
		}

		private static bool eqSdd(InitStateCmd o1, InitStateCmd o2)
		{
			SimpleDataDict a = o1.getSdd();
			SimpleDataDict b = o2.getSdd();
			return (a == null) ? (b == null) : (b != null && a.eq(b));
		}

		private static bool eqVf(InitStateCmd o1, InitStateCmd o2)
		{
			VisualFlags a = o1.getVf();
			VisualFlags b = o2.getVf();
			return (a == null) ? (b == null) : (b != null && a.eq(b));
		}

		private static bool eqRenderingInProgress(InitStateCmd o1, InitStateCmd o2)
		{
			bool a = o1.getRenderingInProgress();
			bool b = o2.getRenderingInProgress();
			return a == b;
		}

		public override string ToString()
		{
			// Builds a brace-wrapped list in field order, for example {report=..., data=...,
			// ufn=..., convert=true, ..., renderingInProgress=false}. The (object) casts send the
			// reference fields through the object overload of append.
			StringBuffer a = new StringBuffer();
			a.append("{");
			a.append("report=");
			a.append((object) getReport());
			a.append(", ");
			a.append("data=");
			a.append((object) getData());
			a.append(", ");
			a.append("ufn=");
			a.append((object) getUfn());
			a.append(", ");
			a.append("convert=");
			a.append(getConvert());
			a.append(", ");
			a.append("fileSchema=");
			a.append((object) getFileSchema());
			a.append(", ");
			a.append("sdd=");
			a.append((object) getSdd());
			a.append(", ");
			a.append("vf=");
			a.append((object) getVf());
			a.append(", ");
			a.append("renderingInProgress=");
			a.append(getRenderingInProgress());
			a.append("}");
			return a.ToString();
		}

		public override int GetHashCode()
		{
			// Computed once per instance, on the first call.
			if (hash == 0)
			{
				int a = TYPE_HASH;
				// Each reference field's hash gets its own constant added before the XOR, so two
				// fields with equal hashes do not simply cancel each other out.
				a ^= (report.GetHashCode() + 2035981956);
				a ^= (data.GetHashCode() + -606122758);
				a ^= (ufn.GetHashCode() + 1227390125);
				// The two constants for a bool are bitwise complements (~1452081564 ==
				// -1452081565), so flipping convert flips every bit of its contribution. The
				// renderingInProgress pair works the same way.
				a ^= (!convert ? 1452081564 : -1452081565);
				a ^= (fileSchema.GetHashCode() + -308794483);
				a ^= (sdd.GetHashCode() + 1227388131);
				a ^= (vf.GetHashCode() + -1345880064);
				a ^= (!renderingInProgress ? 338126129 : -338126130);
				// Zero is replaced by TYPE_HASH because 0 marks the cache as empty; without this,
				// such an instance would recompute its hash on every call.
				hash = ((a != 0) ? a : TYPE_HASH);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The result is a shallow copy: it shares the same field objects and keeps the cached
			// hash, which stays valid because the fields are identical.
			return base.MemberwiseClone();
		}
	}
}
