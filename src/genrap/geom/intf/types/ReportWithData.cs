/*
 * Pairs a report schema with a data mode as an immutable value. create and both setters reject
 * nulls, so each instance holds two non-null parts. A setter returns a new object with one part
 * replaced. eq delegates to each part's eq method, and GetHashCode mixes the parts' hashes into a
 * cached value.
 */
using schema.runtime.datatypes;

namespace genrap.geom.intf.types
{
	public class ReportWithData : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 588600068;
		private int hash;
		private readonly genrap.reportschema.document.ReportSchema report;
		private readonly DataMode data;

		private ReportWithData(genrap.reportschema.document.ReportSchema report, DataMode data)
		{
			hash = 0;
			this.report = report;
			this.data = data;
		}

		public static ReportWithData create(genrap.reportschema.document.ReportSchema report, DataMode data)
		{
			schema.runtime.err.SchemaException.ensure(report != null);
			schema.runtime.err.SchemaException.ensure(data != null);
			return new ReportWithData(report, data);
		}

		public virtual genrap.reportschema.document.ReportSchema getReport()
		{
			return report;
		}

		public virtual DataMode getData()
		{
			return data;
		}

		public virtual ReportWithData setReport(genrap.reportschema.document.ReportSchema report)
		{
			schema.runtime.err.SchemaException.ensure(report != null);
			return new ReportWithData(report, data);
		}

		public virtual ReportWithData setData(DataMode data)
		{
			schema.runtime.err.SchemaException.ensure(data != null);
			return new ReportWithData(report, data);
		}

		public override bool Equals(object obj)
		{
			return ((obj is ReportWithData) && eq((ReportWithData)obj)) ? true : false;
		}

		public virtual bool eq(ReportWithData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqReport(this, obj) && eqData(this, obj)) ? true : false;
		}

		 private static bool eqReport(ReportWithData o1, ReportWithData o2)
		{
			genrap.reportschema.document.ReportSchema v1 = o1.getReport();
			genrap.reportschema.document.ReportSchema v2 = o2.getReport();
			return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		}

		 private static bool eqData(ReportWithData o1, ReportWithData o2)
		{
			DataMode v1 = o1.getData();
			DataMode v2 = o2.getData();
			return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		}

		public override string ToString()
		{
			var b = new java.lang.StringBuffer();
			b.append("{");
			b.append("report=");
			b.append(getReport());
			b.append(", ");
			b.append("data=");
			b.append(getData());
			b.append("}");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from TYPE_HASH and XORs in each part's hash plus a different constant.
				// Because of the offsets, two parts with equal hashes do not simply cancel each
				// other under XOR.
				var h = TYPE_HASH;
				// report and data are read without null checks because create and the setters
				// guarantee both are set.
				h ^= report.GetHashCode() + 2035981956;
				h ^= data.GetHashCode() + -606122758;
				// Zero means not yet computed, hence the fallback to TYPE_HASH. The cache stays
				// valid because the fields are readonly and setters build new instances.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
