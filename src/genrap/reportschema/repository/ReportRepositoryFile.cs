/*
 * Bundles a ReportRepository with a UFSchemaCompact into one immutable value. Both parts are
 * required: create and each set method reject null via SchemaException.ensure, and a set call
 * returns a new instance with one part replaced. eq compares the repository first and the
 * UFSchemaCompact second, delegating each to that part's own eq, and GetHashCode combines their
 * hash codes into a cached result.
 */
using System;
using System.Text;
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.repository
{

	public partial class ReportRepositoryFile : ImmObject
	{
		private const  int TYPE_HASH = 835107418;
		/// <summary>
		/// Lazily filled hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		private readonly ReportRepository rep;
		private readonly UFSchemaCompact ufn;

		/* private ctor */
		private ReportRepositoryFile(ReportRepository rep, UFSchemaCompact ufn)
		{
			this.hash = 0;
			this.rep = rep;
			this.ufn = ufn;
		}

		/* full-arg static factory that validates parameters */
		public static ReportRepositoryFile create(ReportRepository rep, UFSchemaCompact ufn)
		{
			SchemaException.ensure(rep != null);
			SchemaException.ensure(ufn != null);
			return new ReportRepositoryFile(rep, ufn);
		}

		/* selector */
		public virtual ReportRepository getRep()
		{
			return rep;
		}

		/* selector */
		public virtual UFSchemaCompact getUfn()
		{
			return ufn;
		}

		/* return new ReportRepositoryFile object with changed rep */
		public virtual ReportRepositoryFile setRep(ReportRepository rep)
		{
			SchemaException.ensure(rep != null);
			return new ReportRepositoryFile(rep, ufn);
		}

		/* return new ReportRepositoryFile object with changed ufn */
		public virtual ReportRepositoryFile setUfn(UFSchemaCompact ufn)
		{
			SchemaException.ensure(ufn != null);
			return new ReportRepositoryFile(rep, ufn);
		}

		/* Object */
		public override bool Equals(object obj)
		{
			return obj is ReportRepositoryFile && eq((ReportRepositoryFile)obj);
		}

		/* eq to other */
		public virtual bool eq(ReportRepositoryFile obj)
		{
			if (obj == null)
				return false;

			// Identical references are equal without visiting either part.
			if ((object)this == (object)obj)
				return true;

			// The repository is compared before ufn, and evaluation stops at the first mismatch.
			return
					eqRep(this, obj)
					 &&
					eqUfn(this, obj);
		}

		private static bool eqRep(ReportRepositoryFile o1, ReportRepositoryFile o2)
		{
			ReportRepository m1 = o1.getRep();
			ReportRepository m2 = o2.getRep();
			return m1 == null ? m2 == null : (m2 != null && m1.eq(m2));
		}

		private static bool eqUfn(ReportRepositoryFile o1, ReportRepositoryFile o2)
		{
			UFSchemaCompact m1 = o1.getUfn();
			UFSchemaCompact m2 = o2.getUfn();
			return m1 == null ? m2 == null : (m2 != null && m1.eq(m2));
		}

		/* Object.toString() */
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("rep=");
			sb.Append(getRep());
			sb.Append(", ");
			sb.Append("ufn=");
			sb.Append(getUfn());
			sb.Append("}");
			return sb.ToString();
		}

		/* Object.hashCode() */
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int n = TYPE_HASH;
				n = n ^ (rep.GetHashCode() + 1227387213);
				n = n ^ (ufn.GetHashCode() + 1227390125);
				// Falls back to TYPE_HASH when the XOR yields 0, since a stored 0 would make the
				// check above recompute on each call.
				hash = n != 0 ? n : TYPE_HASH;
			}
			return hash;
		}
	}
}
