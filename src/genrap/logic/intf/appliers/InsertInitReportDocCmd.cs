/*
 * Holds an InitReport, a SimpleDataDict and VisualFlags as one immutable value. These are three of
 * InsertInitReportCmd's inputs, with the same names and the same per-field hash offsets, but
 * without the report, data, schemas and flags. Construction goes through create or a set* copy
 * method, each checking its argument with SchemaException.ensure. Equality and the cached hash are
 * both built from these three fields.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.document;
using genrap.reportschema;
using genrap.config;

namespace genrap.logic.intf.appliers
{
	public class InsertInitReportDocCmd : ImmObject
    {
		/// <summary>
		/// All three references are checked with SchemaException.ensure before construction, so the
		/// equality helpers and GetHashCode work with set fields.
		/// </summary>
		public static InsertInitReportDocCmd create(
            InitReport initReport,
			SimpleDataDict sdd,
            VisualFlags vf)
        {
            SchemaException.ensure(initReport != null);
			SchemaException.ensure(sdd != null);
			SchemaException.ensure(vf != null);
            return new InsertInitReportDocCmd(initReport, sdd, vf);
        }

        public virtual InitReport getInitReport()
        {
            return initReport;
        }

        public virtual SimpleDataDict getSdd()
        {
            return sdd;
        }

        public virtual VisualFlags getVf()
        {
            return vf;
        }

        /// <summary>
        /// Returns a new instance with one field replaced; the receiver keeps its values.
        /// </summary>
        public virtual InsertInitReportDocCmd setInitReport(InitReport initReport)
        {
            SchemaException.ensure(initReport != null);
			return new InsertInitReportDocCmd(initReport, sdd, vf);
        }

		public virtual InsertInitReportDocCmd setSdd(SimpleDataDict sdd)
		{
			SchemaException.ensure(sdd != null);
			return new InsertInitReportDocCmd(initReport, sdd, vf);
		}

		public virtual InsertInitReportDocCmd setVf(VisualFlags vf)
        {
			SchemaException.ensure(vf != null);
			return new InsertInitReportDocCmd(initReport, sdd, vf);
        }

        public override bool Equals(Object obj)
        {
			return obj is InsertInitReportDocCmd && eq((InsertInitReportDocCmd) obj);
        }

		/// <summary>
		/// After the null and same-reference shortcuts, all three fields must match through their
		/// own eq, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(InsertInitReportDocCmd obj)
        {
			if (obj == null) return false;

			if (ReferenceEquals(this, obj)) return true;

			return EqInitReport(this, obj) && EqSdd(this, obj) && EqVf(this, obj);
        }

		private static bool EqInitReport(InsertInitReportDocCmd o1, InsertInitReportDocCmd o2)
        {
            InitReport v1 = o1.getInitReport();
            InitReport v2 = o2.getInitReport();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

		private static bool EqSdd(InsertInitReportDocCmd o1, InsertInitReportDocCmd o2)
		{
			SimpleDataDict v1 = o1.getSdd();
			SimpleDataDict v2 = o2.getSdd();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		private static bool EqVf(InsertInitReportDocCmd o1, InsertInitReportDocCmd o2)
        {
			VisualFlags v1 = o1.getVf();
			VisualFlags v2 = o2.getVf();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Produces {initReport=..., sdd=..., vf=...} from each field's own text form.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("initReport=");
            buf.Append(getInitReport());
            buf.Append(", ");
			buf.Append("sdd=");
			buf.Append(getSdd());
			buf.Append(", ");
			buf.Append("vf=");
			buf.Append(getVf());
			buf.Append("}");
            return buf.ToString();
        }

        private const int TYPE_HASH = -943119009;

        /// <summary>
        /// 0 marks a hash not yet computed; GetHashCode stores TYPE_HASH instead of a computed 0,
        /// so the cache is filled only once.
        /// </summary>
        private int hash = 0;

        private readonly InitReport initReport;

		private readonly SimpleDataDict sdd;

		private readonly VisualFlags vf;

		private InsertInitReportDocCmd(InitReport initReport, SimpleDataDict sdd, VisualFlags vf)
        {
            this.initReport = initReport;
			this.sdd = sdd;
            this.vf = vf;
        }

        /// <summary>
        /// XORs each field's hash plus its fixed offset into TYPE_HASH and caches the result.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashCode = TYPE_HASH;
                hashCode ^= (initReport.GetHashCode() + -1878017100);
                hashCode ^= (sdd.GetHashCode() + 1227388131);
                hashCode ^= (vf.GetHashCode() + -1345880064);
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

    }
}
