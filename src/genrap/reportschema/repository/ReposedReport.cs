/*
 * Holds a ReportSchema, its TreeData, the RSQueryArgs and an optional ODDLSchema as one immutable
 * value. rpt, data and args are checked for null in create and in their set methods, whereas
 * oddlSchema may be null: setOddlSchema skips the check, tryGetOddlSchema can return null,
 * equality treats two nulls as equal, ToString prints "null" and the hash uses a fixed constant
 * for it. Each set method returns a new instance, and eq compares the four parts in field order
 * with each part's own eq.
 */
using System;
using System.Text;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.repository
{

	public partial class ReposedReport : ImmObject
	{
		private const  int TYPE_HASH = 1361677524;
		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly ReportSchema rpt;
		private readonly TreeData data;
		/// <summary>
		/// The only optional field; may be null.
		/// </summary>
		private readonly ODDLSchema oddlSchema;
		private readonly RSQueryArgs args;

		/* private ctor */
		private ReposedReport(ReportSchema rpt, TreeData data, ODDLSchema oddlSchema, RSQueryArgs args)
		{
			this.hash = 0;
			this.rpt = rpt;
			this.data = data;
			this.oddlSchema = oddlSchema;
			this.args = args;
		}

		/* full-arg static factory that validates parameters */
		public static ReposedReport create(ReportSchema rpt, TreeData data, ODDLSchema oddlSchemaOrNull, RSQueryArgs args)
		{
			SchemaException.ensure(rpt != null);
			SchemaException.ensure(data != null);
			SchemaException.ensure(args != null);
			return new ReposedReport(rpt, data, oddlSchemaOrNull, args);
		}

		/* selector */
		public virtual ReportSchema getRpt()
		{
			return rpt;
		}

		/* selector */
		public virtual TreeData getData()
		{
			return data;
		}

		/* selector that may return null */
		public virtual ODDLSchema tryGetOddlSchema()
		{
			return oddlSchema;
		}

		/* selector */
		public virtual RSQueryArgs getArgs()
		{
			return args;
		}

		/* return new ReposedReport object with changed rpt */
		public virtual ReposedReport setRpt(ReportSchema rpt)
		{
			SchemaException.ensure(rpt != null);
			return new ReposedReport(rpt, data, oddlSchema, args);
		}

		/* return new ReposedReport object with changed data */
		public virtual ReposedReport setData(TreeData data)
		{
			SchemaException.ensure(data != null);
			return new ReposedReport(rpt, data, oddlSchema, args);
		}

		/* return new ReposedReport object with changed oddlSchema */
		public virtual ReposedReport setOddlSchema(ODDLSchema oddlSchemaOrNull)
		{
			// No null check here, so passing null clears the schema on the new copy.
			return new ReposedReport(rpt, data, oddlSchemaOrNull, args);
		}

		/* return new ReposedReport object with changed args */
		public virtual ReposedReport setArgs(RSQueryArgs args)
		{
			SchemaException.ensure(args != null);
			return new ReposedReport(rpt, data, oddlSchema, args);
		}

		/* Object */
		public override bool Equals(object obj)
		{
			return obj is ReposedReport && eq((ReposedReport)obj);
		}

		/* eq to other */
		public virtual bool eq(ReposedReport obj)
		{
			if (obj == null)
				return false;

			if ((object)this == (object)obj)
				return true;

			// Comparison stops at the first part that differs, in the order rpt, data, oddlSchema,
			// args.
			return
					eqRpt(this, obj)
					 &&
					eqData(this, obj)
					 &&
					eqOddlSchema(this, obj)
					 &&
					eqArgs(this, obj);
		}

		private static bool eqRpt(ReposedReport o1, ReposedReport o2)
		{
			ReportSchema m1 = o1.getRpt();
			ReportSchema m2 = o2.getRpt();
			return m1 == null ? m2 == null : (m2 != null && m1.eq(m2));
		}

		private static bool eqData(ReposedReport o1, ReposedReport o2)
		{
			TreeData m1 = o1.getData();
			TreeData m2 = o2.getData();
			return m1 == null ? m2 == null : (m2 != null && m1.eq(m2));
		}

		private static bool eqOddlSchema(ReposedReport o1, ReposedReport o2)
		{
			ODDLSchema m1 = o1.tryGetOddlSchema();
			ODDLSchema m2 = o2.tryGetOddlSchema();
			// Null on both sides counts as equal; null on only one side does not.
			return m1 == null ? m2 == null : (m2 != null && m1.eq(m2));
		}

		private static bool eqArgs(ReposedReport o1, ReposedReport o2)
		{
			RSQueryArgs m1 = o1.getArgs();
			RSQueryArgs m2 = o2.getArgs();
			return m1 == null ? m2 == null : (m2 != null && m1.eq(m2));
		}

		/* Object.toString() */
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("rpt=");
			sb.Append(getRpt());
			sb.Append(", ");
			sb.Append("data=");
			sb.Append(getData());
			sb.Append(", ");
			sb.Append("oddlSchema=");
			// The cast lets ?? pick the string "null" when the schema is missing, so the text
			// still shows the field.
			sb.Append((object)tryGetOddlSchema() ?? "null");
			sb.Append(", ");
			sb.Append("args=");
			sb.Append(getArgs());
			sb.Append("}");
			return sb.ToString();
		}

		/* Object.hashCode() */
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int n = TYPE_HASH;
				n = n ^ (rpt.GetHashCode() + 1227387558);
				n = n ^ (data.GetHashCode() + -606122758);
				// A missing schema contributes the bare constant, so a null schema still changes
				// the hash in a fixed way.
				n = n ^ (oddlSchema != null ? oddlSchema.GetHashCode() + -770100626 : -770100626);
				n = n ^ (args.GetHashCode() + -606196179);
				// Zero is swapped for TYPE_HASH because 0 is the not-computed marker tested above.
				hash = n != 0 ? n : TYPE_HASH;
			}
			return hash;
		}
	}
}
