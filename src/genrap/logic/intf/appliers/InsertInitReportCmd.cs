/*
 * Bundles nine inputs of an insert-init-report command into one immutable value: seven object
 * references (report, data, schema and configuration objects) and two flags. Instances come from
 * the static create method or from the set* methods. Both check their reference arguments with
 * SchemaException.ensure and build a fresh object through the private constructor, so an existing
 * instance is never changed. Equality runs through one static helper per field, and GetHashCode
 * mixes exactly the fields eq compares and caches the result.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.datatypes;
using genrap.reportschema.document;
using genrap.reportschema;
using genrap.config;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.erschema;

namespace genrap.logic.intf.appliers
{
    public class InsertInitReportCmd : ImmObject
    {
        /// <summary>
        /// The only public way in besides the setters; the seven reference arguments pass through
        /// SchemaException.ensure before the private constructor is reached, while the two bools
        /// need no check.
        /// </summary>
        public static InsertInitReportCmd create(
            InitReport initReport,
            ReportSchema report,
            LimitedTreeData data,
            UFSchema ufn,
            bool convert,
            ERSchema fileSchema,
            SimpleDataDict sdd,
            VisualFlags vf,
            bool renderingInProgress)
        {
            SchemaException.ensure(initReport != null);
            SchemaException.ensure(report != null);
            SchemaException.ensure(data != null);
            SchemaException.ensure(ufn != null);
			SchemaException.ensure(fileSchema != null);
			SchemaException.ensure(sdd != null);
			SchemaException.ensure(vf != null);
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        /// <summary>
        /// Getters hand back the stored references directly; nothing here builds a new object.
        /// </summary>
        public virtual InitReport getInitReport()
        {
            return initReport;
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
        /// Each set* method is a copy-with: it rebuilds the whole command with one field replaced
        /// and the other eight carried over, repeating create's null check for that field, so an
        /// instance already used as a dictionary key keeps its value and hash.
        /// </summary>
        public virtual InsertInitReportCmd setInitReport(InitReport initReport)
        {
            SchemaException.ensure(initReport != null);
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        public virtual InsertInitReportCmd setReport(ReportSchema report)
        {
            SchemaException.ensure(report != null);
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        public virtual InsertInitReportCmd setData(LimitedTreeData data)
        {
            SchemaException.ensure(data != null);
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        public virtual InsertInitReportCmd setUfn(UFSchema ufn)
        {
            SchemaException.ensure(ufn != null);
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        /// <summary>
        /// Bool setters have nothing to check, but they still allocate a new instance even when the
        /// value is unchanged.
        /// </summary>
        public virtual InsertInitReportCmd setConvert(bool convert)
        {
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        public virtual InsertInitReportCmd setFileSchema(ERSchema fileSchema)
        {
            SchemaException.ensure(fileSchema != null);
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        public virtual InsertInitReportCmd setSdd(SimpleDataDict sdd)
        {
			SchemaException.ensure(sdd != null);
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        public virtual InsertInitReportCmd setVf(VisualFlags vf)
        {
			SchemaException.ensure(vf != null);
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        public virtual InsertInitReportCmd setRenderingInProgress(bool renderingInProgress)
        {
            return new InsertInitReportCmd(initReport, report, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
        }

        /// <summary>
        /// Null or any object that is not an InsertInitReportCmd fails the is test, so false comes
        /// back without calling eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is InsertInitReportCmd && eq((InsertInitReportCmd) obj);
        }

        /// <summary>
        /// Null and same-reference shortcuts come first; after that every field must match, and
        /// &amp;&amp; stops at the first mismatch in the order listed.
        /// </summary>
        public virtual bool eq(InsertInitReportCmd obj)
        {
			if (obj == null) return false;

			if (ReferenceEquals(this, obj)) return true;

            return EqInitReport(this, obj) && EqReport(this, obj) && EqData(this, obj) && EqUfn(this, obj) && EqConvert(this, obj) && EqFileSchema(this, obj) && EqSdd(this, obj) && EqVf(this, obj) && EqRenderingInProgress(this, obj);
        }

        /// <summary>
        /// Two nulls count as equal and one null as unequal; otherwise the field type's own eq
        /// decides.
        /// </summary>
        private static bool EqInitReport(InsertInitReportCmd o1, InsertInitReportCmd o2)
        {
            InitReport v1 = o1.getInitReport();
            InitReport v2 = o2.getInitReport();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool EqReport(InsertInitReportCmd o1, InsertInitReportCmd o2)
        {
            ReportSchema v1 = o1.getReport();
            ReportSchema v2 = o2.getReport();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool EqData(InsertInitReportCmd o1, InsertInitReportCmd o2)
        {
            LimitedTreeData v1 = o1.getData();
            LimitedTreeData v2 = o2.getData();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool EqUfn(InsertInitReportCmd o1, InsertInitReportCmd o2)
        {
            UFSchema v1 = o1.getUfn();
            UFSchema v2 = o2.getUfn();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// The bool fields compare by plain value.
        /// </summary>
        private static bool EqConvert(InsertInitReportCmd o1, InsertInitReportCmd o2)
        {
            return o1.getConvert() == o2.getConvert();
        }

        private static bool EqFileSchema(InsertInitReportCmd o1, InsertInitReportCmd o2)
        {
			ERSchema v1 = o1.getFileSchema();
			ERSchema v2 = o2.getFileSchema();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

        private static bool EqSdd(InsertInitReportCmd o1, InsertInitReportCmd o2)
        {
            SimpleDataDict v1 = o1.getSdd();
            SimpleDataDict v2 = o2.getSdd();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool EqVf(InsertInitReportCmd o1, InsertInitReportCmd o2)
        {
            VisualFlags v1 = o1.getVf();
            VisualFlags v2 = o2.getVf();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool EqRenderingInProgress(InsertInitReportCmd o1, InsertInitReportCmd o2)
        {
            return o1.getRenderingInProgress() == o2.getRenderingInProgress();
        }

        /// <summary>
        /// Builds a debug form such as {initReport=..., report=..., convert=true, ...}; bools are
        /// spelled true/false and the other fields use their own text form through
        /// StringBuilder.Append.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("initReport=");
            buf.Append(getInitReport());
            buf.Append(", ");
            buf.Append("report=");
            buf.Append(getReport());
            buf.Append(", ");
            buf.Append("data=");
            buf.Append(getData());
            buf.Append(", ");
            buf.Append("ufn=");
            buf.Append(getUfn());
            buf.Append(", ");
            buf.Append("convert=");
            buf.Append(getConvert() ? "true" : "false");
            buf.Append(", ");
            buf.Append("fileSchema=");
            buf.Append(getFileSchema());
            buf.Append(", ");
            buf.Append("sdd=");
            buf.Append(getSdd());
            buf.Append(", ");
            buf.Append("vf=");
            buf.Append(getVf());
            buf.Append(", ");
            buf.Append("renderingInProgress=");
            buf.Append(getRenderingInProgress() ? "true" : "false");
            buf.Append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Seed for the hash mix, so the mix starts from a value fixed for this type.
        /// </summary>
        private const int TYPE_HASH = 712887773;

        /// <summary>
        /// Lazily filled hash cache in which 0 means not yet computed; it cannot be readonly
        /// because GetHashCode writes it on first use.
        /// </summary>
        private int hash = 0;

        private readonly InitReport initReport;

        private readonly ReportSchema report;

        private readonly LimitedTreeData data;

        private readonly UFSchema ufn;

        private readonly bool convert;

		private readonly ERSchema fileSchema;

        private readonly SimpleDataDict sdd;

        private readonly VisualFlags vf;

        private readonly bool renderingInProgress;

        /// <summary>
        /// Private so that construction always goes through create or a set* method and their
        /// checks.
        /// </summary>
        private InsertInitReportCmd(InitReport initReport, ReportSchema report, LimitedTreeData data, UFSchema ufn, bool convert, ERSchema fileSchema, SimpleDataDict sdd, VisualFlags vf, bool renderingInProgress)
        {
            this.initReport = initReport;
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
        /// Computed on first call only: each reference field's hash plus a fixed per-field offset
        /// is XORed into TYPE_HASH. Every reference field is dereferenced, which relies on the
        /// non-null checks at construction.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashCode = TYPE_HASH;
                hashCode ^= (initReport.GetHashCode() + -1878017100);
                hashCode ^= (report.GetHashCode() + 2035981956);
                hashCode ^= (data.GetHashCode() + -606122758);
                hashCode ^= (ufn.GetHashCode() + 1227390125);
                // A bool adds one of two constants, and the true constant is the bitwise
                // complement of the false one (~1452081564 == -1452081565).
                hashCode ^= (convert == false ? 1452081564 : -1452081565);
                hashCode ^= (fileSchema.GetHashCode() + -308794483);
                hashCode ^= (sdd.GetHashCode() + 1227388131);
                hashCode ^= (vf.GetHashCode() + -1345880064);
                hashCode ^= (renderingInProgress == false ? 338126129 : -338126130);
                // A mix of exactly 0 would look uncomputed and be redone on every call, so
                // TYPE_HASH is stored instead.
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

    }
}
