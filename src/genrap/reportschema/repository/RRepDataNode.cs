/*
 * Keeps an id and a label together with the ReposedReport they refer to, as an immutable value.
 * create and the set methods reject nulls through SchemaException.ensure and build instances
 * through the private constructor, so each set call returns a copy and leaves the original
 * unchanged. eq compares the three fields in order, delegating the report to ReposedReport.eq, and
 * GetHashCode mixes the same fields into a cached value, so nodes that are eq also hash alike.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.repository
{

	public partial class RRepDataNode : ImmObject
	{
		private const  int TYPE_HASH = -712180521;
		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly string id;
		private readonly ReposedReport report;
		private readonly string label;

		/* private ctor */
		private RRepDataNode(string id, ReposedReport report, string label)
		{
			this.hash = 0;
			this.id = id;
			this.report = report;
			this.label = label;
		}

		/* full-arg static factory that validates parameters */
		public static RRepDataNode create(string id, ReposedReport report, string label)
		{
			SchemaException.ensure(id != null);
			SchemaException.ensure(report != null);
			SchemaException.ensure(label != null);
			return new RRepDataNode(id, report, label);
		}

		/* selector */
		public virtual string getId()
		{
			return id;
		}

		/* selector */
		public virtual ReposedReport getReport()
		{
			return report;
		}

		/* selector */
		public virtual string getLabel()
		{
			return label;
		}

		/* return new RRepDataNode object with changed id */
		public virtual RRepDataNode setId(string id)
		{
			SchemaException.ensure(id != null);
			return new RRepDataNode(id, report, label);
		}

		/* return new RRepDataNode object with changed report */
		public virtual RRepDataNode setReport(ReposedReport report)
		{
			SchemaException.ensure(report != null);
			return new RRepDataNode(id, report, label);
		}

		/* return new RRepDataNode object with changed label */
		public virtual RRepDataNode setLabel(string label)
		{
			SchemaException.ensure(label != null);
			return new RRepDataNode(id, report, label);
		}

		/* Object */
		public override bool Equals(object obj)
		{
			return obj is RRepDataNode && eq((RRepDataNode)obj);
		}

		/* eq to other */
		public virtual bool eq(RRepDataNode obj)
		{
			if (obj == null)
				return false;

			// The same reference is equal without comparing any field.
			if ((object)this == (object)obj)
				return true;

			// Stops at the first differing field, so the report is compared only when the ids
			// match.
			return
					eqId(this, obj)
					 &&
					eqReport(this, obj)
					 &&
					eqLabel(this, obj);
		}

		private static bool eqId(RRepDataNode o1, RRepDataNode o2)
		{
			string m1 = o1.getId();
			string m2 = o2.getId();
			return m1 == null ? m2 == null : (m2 != null && m1.Equals(m2));
		}

		private static bool eqReport(RRepDataNode o1, RRepDataNode o2)
		{
			ReposedReport m1 = o1.getReport();
			ReposedReport m2 = o2.getReport();
			return m1 == null ? m2 == null : (m2 != null && m1.eq(m2));
		}

		private static bool eqLabel(RRepDataNode o1, RRepDataNode o2)
		{
			string m1 = o1.getLabel();
			string m2 = o2.getLabel();
			return m1 == null ? m2 == null : (m2 != null && m1.Equals(m2));
		}

		/* Object.toString() */
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("id=");
			sb.Append(getId());
			sb.Append(", ");
			sb.Append("report=");
			sb.Append(getReport());
			sb.Append(", ");
			sb.Append("label=");
			sb.Append(getLabel());
			sb.Append("}");
			return sb.ToString();
		}

		/* Object.hashCode() */
		public override int GetHashCode()
		{
			// Computed once and reused; the fields it reads are readonly, so the cached value
			// stays valid.
			if (hash == 0)
			{
				int n = TYPE_HASH;
				n = n ^ (stringHash(id) + -1345880469);
				n = n ^ (report.GetHashCode() + 2035981956);
				n = n ^ (stringHash(label) + -1602565212);
				// A zero result is replaced by TYPE_HASH so the check above does not recompute on
				// every call.
				hash = n != 0 ? n : TYPE_HASH;
			}
			return hash;
		}

		/* platform-independent string hash (31-based polynomial) */
		private static int stringHash(string s)
		{
			// Polynomial hash over the characters with wraparound, for example "ab" gives 31*97+98
			// = 3105; an empty string gives 0.
			int h = 0;
			for (int i = 0; i < s.Length; i++)
			{
				h = unchecked(31 * h + s[i]);
			}
			return h;
		}
	}
}
