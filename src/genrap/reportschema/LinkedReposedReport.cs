/*
 * Pairs a ReposedReportPath with an RSQueryArgs value, both required to be non-null by create,
 * setPath and setArgs. The setters return new instances rather than changing fields. Equality
 * compares path and then args through their eq methods, and the hash is computed once from both
 * fields and cached.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;

namespace genrap.reportschema
{
	public class LinkedReposedReport : ImmObject
	{
		private const int TYPE_HASH = -1631772869;		
		/// <summary>
		/// Cached hash, where zero means not yet computed.
		/// </summary>
		private int hash = 0;

		private readonly ReposedReportPath path;
		private readonly RSQueryArgs args;

		private LinkedReposedReport(ReposedReportPath path, RSQueryArgs args) 
		{
			
			this.path = path;
			this.args = args;
		}

		public static LinkedReposedReport create(ReposedReportPath path, RSQueryArgs args)
		{
			SchemaException.ensure(path != null);
			SchemaException.ensure(args != null);
			return new LinkedReposedReport(path, args);
		}

		public virtual ReposedReportPath getPath() 
		{
			return path;
		}

		public virtual RSQueryArgs getArgs() 
		{
			return args;
		}

		public virtual LinkedReposedReport setPath(ReposedReportPath path)
		{
			SchemaException.ensure(path != null);
			return new LinkedReposedReport(path, args);
		}

		public virtual LinkedReposedReport setArgs(RSQueryArgs args)
		{
			SchemaException.ensure(args != null);
			return new LinkedReposedReport(path, args);
		}

		public override bool Equals(Object obj) 
		{
			return obj is LinkedReposedReport && eq((LinkedReposedReport)obj);
		}

		public virtual bool eq(LinkedReposedReport obj) 
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// The path is compared first, so a different path returns false without comparing the
			// arguments.
			return eqPath(this, obj) && eqArgs(this, obj);
		}

		private static bool eqPath(LinkedReposedReport o1, LinkedReposedReport o2) 
		{
			ReposedReportPath x1 = o1.getPath();
			ReposedReportPath x2 = o2.getPath();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		private static bool eqArgs(LinkedReposedReport o1, LinkedReposedReport o2) 
		{
			RSQueryArgs x1 = o1.getArgs();
			RSQueryArgs x2 = o2.getArgs();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		public override String ToString() 
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("path=");
			sb.append(getPath());
			sb.append(", ");
			sb.append("args=");
			sb.append(getArgs()); 
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode() 
		{
			if (hash == 0) 
			{
				int tempHash = (int)TYPE_HASH;
				// Both fields are dereferenced directly, relying on the non-null checks in create
				// and the setters.
				tempHash ^= path.GetHashCode()	+ (-605765259);
				tempHash ^= args.GetHashCode()	+ (-606196179);
				// Zero is replaced by TYPE_HASH so the cache does not look empty on the next call.
				hash = tempHash != 0 ? tempHash : unchecked((int)TYPE_HASH);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone() 
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
