/*
 * Pairs a ReportSchema with a ManipShape as one immutable value. create and the two setters are
 * the only paths to the private constructor, and each rejects null, so both fields are always set.
 * The setters copy the untouched field into a new instance. Equality delegates to each field's own
 * eq, and the hash is computed once and cached.
 */
using genrap.reportschema.document;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReportAndShape : ImmObject
	{
		private const int TYPE_HASH = 567641470;
		/// <summary>
		/// This is the lazily computed hash cache; 0 marks it as not yet filled.
		/// </summary>
		private int hash;
		private readonly ReportSchema report;
		private readonly ManipShape shape;
		private ReportAndShape(ReportSchema report, ManipShape shape)
		{
			this.hash = 0;
			this.report = report;
			this.shape = shape;
		}
		/// <summary>
		/// Both arguments are checked for null before construction, which is what lets GetHashCode
		/// call the fields' GetHashCode without null tests.
		/// </summary>
		public static ReportAndShape create(ReportSchema report, ManipShape shape)
		{
			SchemaException.ensure(report != null);
			SchemaException.ensure(shape != null);
			return new ReportAndShape(report, shape);
		}
		public virtual ReportSchema getReport()
		{
			return report;
		}
		public virtual ManipShape getShape()
		{
			return shape;
		}
		public virtual ReportAndShape setReport(ReportSchema report)
		{
			SchemaException.ensure(report != null);
			return new ReportAndShape(report, shape);
		}
		public virtual ReportAndShape setShape(ManipShape shape)
		{
			SchemaException.ensure(shape != null);
			return new ReportAndShape(report, shape);
		}
		public override bool Equals(object obj)
		{
			return (obj is ReportAndShape) ? this.eq((ReportAndShape)obj) : false;
		}
		/// <summary>
		/// Both field comparisons are evaluated before they are combined, so a report mismatch
		/// still runs the shape comparison.
		/// </summary>
		public virtual bool eq(ReportAndShape obj)
		{
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			bool eqReport = ReportAndShape.eqReport(this, obj);
			bool eqShape = ReportAndShape.eqShape(this, obj);
			return eqReport && eqShape;
		}
		private static bool eqReport(ReportAndShape o1, ReportAndShape o2)
		{
			ReportSchema v1 = o1.getReport();
			ReportSchema v2 = o2.getReport();
			// Compares with the field type's eq rather than by reference; the null branches treat
			// two nulls as equal and one null as unequal.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		private static bool eqShape(ReportAndShape o1, ReportAndShape o2)
		{
			ManipShape v1 = o1.getShape();
			ManipShape v2 = o2.getShape();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("report=");
			s.append((object)this.getReport());
			s.append(", ");
			s.append("shape=");
			s.append((object)this.getShape());
			s.append("}");
			return s.ToString();
		}
		public override int GetHashCode()
		{
			// Each field's hash is offset by its own constant and then XORed in. A result of 0 is
			// replaced by TYPE_HASH so that the cache test above stays meaningful.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (report).GetHashCode() + 2035981956;
				h ^= (shape).GetHashCode() + -1595892655;
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}
	}
}
