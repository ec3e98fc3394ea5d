/*
 * Carries a single non-null ReposedReportPath in an immutable object. create and setPath both
 * reject null before constructing, and setPath returns a new instance rather than changing this
 * one. Equality goes through the path's own eq method, and the hash is derived from the path's
 * hash and cached after the first call.
 */
using System;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using java.lang;
using genrap.outlinecomp.types;
using genrap.odl.intf.types.query;
using genrap.reportschema.repository;
using genrap.reportschema.document;
using com.ms.vjsharp.lang;
using schema.runtime;
namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SetOpenedReportCmd: schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 1165696091;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly genrap.reportschema.document.ReposedReportPath path;
		
		/// <summary>
		/// Does no checks itself; create and setPath keep path non-null.
		/// </summary>
		private SetOpenedReportCmd(genrap.reportschema.document.ReposedReportPath path)
		{
			this.hash = 0;
			this.path = path;
		}
		
		public static genrap.logic.intf.appliers.SetOpenedReportCmd create(genrap.reportschema.document.ReposedReportPath path)
		{
			schema.runtime.err.SchemaException.ensure((path != null));
			return new genrap.logic.intf.appliers.SetOpenedReportCmd(path);
		}
		
		public virtual genrap.reportschema.document.ReposedReportPath getPath()
		{
			return this.path;
		}
		
		/// <summary>
		/// With only one field there is nothing to carry over, so the result is built from the
		/// argument alone.
		/// </summary>
		public virtual genrap.logic.intf.appliers.SetOpenedReportCmd setPath(genrap.reportschema.document.ReposedReportPath path)
		{
			schema.runtime.err.SchemaException.ensure((path != null));
			return new genrap.logic.intf.appliers.SetOpenedReportCmd(path);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (((obj is genrap.logic.intf.appliers.SetOpenedReportCmd) && this.eq(((genrap.logic.intf.appliers.SetOpenedReportCmd)obj)))?1:0) != 0;
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.SetOpenedReportCmd obj)
		{
			if (obj == null)
			return false;
			if (this == obj)
			return true;
			// With one field, equality reduces to comparing the paths.
			return genrap.logic.intf.appliers.SetOpenedReportCmd.eqPath(this, obj);
		}
		
		private static bool eqPath(genrap.logic.intf.appliers.SetOpenedReportCmd o1, genrap.logic.intf.appliers.SetOpenedReportCmd o2)
		{
			genrap.reportschema.document.ReposedReportPath f1 = o1.getPath();
			genrap.reportschema.document.ReposedReportPath f2 = o2.getPath();
			// Both null counts as equal and one null as unequal; otherwise ReposedReportPath.eq
			// decides.
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		public override System.String ToString()
		{
			// Produces text of the form {path=P}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append(new System.Char[]{'{'});
			sb.append("path=");
			sb.append(this.getPath());
			sb.append(new System.Char[]{'}'});
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			int hc = this.hash;
			if (hc == 0)
			{
				hc = TYPE_HASH;
				// Path is never null here, so no guard is needed before taking its hash.
				hc ^= this.path.GetHashCode() + -605765259;
				// A zero result is stored as TYPE_HASH so the cache is not mistaken for empty.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return this.hash;
		}
	}
}
