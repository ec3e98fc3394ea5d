/*
 * Combines a report type, a set of value parameters and a set of entity parameters into one
 * immutable value object. create and the three setters all refuse null parts, and each setter
 * builds a new instance that copies the other two fields, so callers chain them to derive
 * variants. Equality delegates part by part to the eq methods of the component types. The hash
 * code is computed once from the parts' own hash codes and then cached.
 */
namespace genrap.reportschema.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InitReport : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -2085063036;
		/// <summary>
		/// Lazily filled hash, where zero stands for not computed yet.
		/// </summary>
		private int hash;
		private readonly InitReportType type;
		private readonly InitReportValueParams valueParams;
		private readonly InitReportEntityParams @params;
		private InitReport(InitReportType type, InitReportValueParams valueParams, InitReportEntityParams @params)
		{
			hash = 0;
			this.type = type;
			this.valueParams = valueParams;
			this.@params = @params;
		}
		/// <summary>
		/// Each part must be non-null, as checked through SchemaException.ensure. A valid instance
		/// therefore never holds null fields, which GetHashCode relies on when it calls GetHashCode
		/// on every part.
		/// </summary>
		public static InitReport create(InitReportType type, InitReportValueParams valueParams, InitReportEntityParams @params)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			schema.runtime.err.SchemaException.ensure(valueParams != null);
			schema.runtime.err.SchemaException.ensure(@params != null);
			return new InitReport(type, valueParams, @params);
		}
		public virtual InitReportType getType()
		{
			return type;
		}
		public virtual InitReportValueParams getValueParams()
		{
			return valueParams;
		}
		public virtual InitReportEntityParams getParams()
		{
			return @params;
		}
		public virtual InitReport setType(InitReportType type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			return new InitReport(type, valueParams, @params);
		}
		public virtual InitReport setValueParams(InitReportValueParams valueParams)
		{
			schema.runtime.err.SchemaException.ensure(valueParams != null);
			return new InitReport(type, valueParams, @params);
		}
		public virtual InitReport setParams(InitReportEntityParams @params)
		{
			schema.runtime.err.SchemaException.ensure(@params != null);
			return new InitReport(type, valueParams, @params);
		}
		public override bool Equals(object obj)
		{
			// The type test comes first, so eq only ever receives an InitReport; any other object,
			// or null, yields false.
			if ((object)(obj as InitReport) != null && eq((InitReport)obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		public virtual bool eq(InitReport obj)
		{
			if (null == obj)
			{
                return false;
			}
			if ((object)this == (object)obj)
			{
                return true;
			}
			// All three parts must match, and the && chain stops at the first mismatch, so later
			// comparisons are skipped.
			if (eqType(this, obj) && eqValueParams(this, obj) && eqParams(this, obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		private static bool eqType(InitReport o1, InitReport o2)
		{
			InitReportType a = o1.getType();
			InitReportType b = o2.getType();
			// Two null parts count as equal and a null against a non-null counts as different,
			// although create and the setters never let a null in.
			if (a == null)
			{
				if (b != null)
				{
                    return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
                return false;
			}
			else
			{
                return true;
			}
			return true;
		}
		private static bool eqValueParams(InitReport o1, InitReport o2)
		{
			InitReportValueParams a = o1.getValueParams();
			InitReportValueParams b = o2.getValueParams();
			if (a == null)
			{
				if (b != null)
				{
                    return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
                return false;
			}
			else
			{
                return true;
			}
			return true;
		}
		private static bool eqParams(InitReport o1, InitReport o2)
		{
			InitReportEntityParams a = o1.getParams();
			InitReportEntityParams b = o2.getParams();
			if (a == null)
			{
				if (b != null)
				{
                    return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
                return false;
			}
			else
			{
                return true;
			}
			return true;
		}
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("Type=");
			// Each part is appended through its own ToString, giving text like {Type=...,
			// valueParams=..., params=...}.
			sb.append((object)getType());
			sb.append(", ");
			sb.append("valueParams=");
			sb.append((object)getValueParams());
			sb.append(", ");
			sb.append("params=");
			sb.append((object)getParams());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= type.GetHashCode() + -605623158;
				h ^= valueParams.GetHashCode() + -2031687929;
				h ^= @params.GetHashCode() + 1975075542;
				// If the XOR of the parts happens to be zero, TYPE_HASH is stored instead so the
				// value is not recomputed on each call.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
