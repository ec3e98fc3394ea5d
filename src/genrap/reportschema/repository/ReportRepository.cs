/*
 * Pairs a root RRepDirectory with an integer uniqueIdent as an immutable value. create and setRoot
 * refuse a null root, while uniqueIdent accepts any int, including zero and negatives; each set
 * method returns a new instance. eq requires the roots to match through RRepDirectory.eq and the
 * identifiers to be equal, and GetHashCode caches a value built from the same two fields.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.repository
{

	public partial class ReportRepository : ImmObject
	{
		private const  int TYPE_HASH = -1074307138;
		/// <summary>
		/// Cached hash code, with 0 meaning not yet computed.
		/// </summary>
		private int hash;
		private readonly RRepDirectory root;
		private readonly int uniqueIdent;

		/* private ctor */
		private ReportRepository(RRepDirectory root, int uniqueIdent)
		{
			this.hash = 0;
			this.root = root;
			this.uniqueIdent = uniqueIdent;
		}

		/* full-arg static factory that validates parameters */
		public static ReportRepository create(RRepDirectory root, int uniqueIdent)
		{
			SchemaException.ensure(root != null);
			SchemaException.ensure(true);
			return new ReportRepository(root, uniqueIdent);
		}

		/* selector */
		public virtual RRepDirectory getRoot()
		{
			return root;
		}

		/* selector */
		public virtual int getUniqueIdent()
		{
			return uniqueIdent;
		}

		/* return new ReportRepository object with changed root */
		public virtual ReportRepository setRoot(RRepDirectory root)
		{
			SchemaException.ensure(root != null);
			return new ReportRepository(root, uniqueIdent);
		}

		/* return new ReportRepository object with changed uniqueIdent */
		public virtual ReportRepository setUniqueIdent(int uniqueIdent)
		{
			SchemaException.ensure(true);
			return new ReportRepository(root, uniqueIdent);
		}

		/* Object */
		public override bool Equals(object obj)
		{
			return obj is ReportRepository && eq((ReportRepository)obj);
		}

		/* eq to other */
		public virtual bool eq(ReportRepository obj)
		{
			if (obj == null)
				return false;

			if ((object)this == (object)obj)
				return true;

			// The root comparison runs first, and the integer check is reached only when the roots
			// are eq.
			return
					eqRoot(this, obj)
					 &&
					eqUniqueIdent(this, obj);
		}

		private static bool eqRoot(ReportRepository o1, ReportRepository o2)
		{
			RRepDirectory m1 = o1.getRoot();
			RRepDirectory m2 = o2.getRoot();
			return m1 == null ? m2 == null : (m2 != null && m1.eq(m2));
		}

		private static bool eqUniqueIdent(ReportRepository o1, ReportRepository o2)
		{
			int m1 = o1.getUniqueIdent();
			int m2 = o2.getUniqueIdent();
			return m1 == m2;
		}

		/* Object.toString() */
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("root=");
			sb.Append(getRoot());
			sb.Append(", ");
			sb.Append("uniqueIdent=");
			sb.Append(getUniqueIdent());
			sb.Append("}");
			return sb.ToString();
		}

		/* Object.hashCode() */
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int n = TYPE_HASH;
				n = n ^ (root.GetHashCode() + -605692366);
				// The addition wraps on overflow in the default unchecked context rather than
				// failing.
				n = n ^ (uniqueIdent + 1850468687);
				// A zero result falls back to TYPE_HASH so the cache test above stays meaningful.
				hash = n != 0 ? n : TYPE_HASH;
			}
			return hash;
		}
	}
}
