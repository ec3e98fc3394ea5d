/*
 * Pairs a ReposedReport with a ReposedReportPath in an immutable value object. create checks that
 * both are non-null, and each set method returns a copy with one of them replaced. eq compares rep
 * first and then path, each through its own eq method, so two commands are equal only when both
 * parts match. The hash code XOR-combines both field hashes once and keeps the result in a cache
 * field.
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
	public class SetReportInPathCmd: schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 1979378298;
		
		/// <summary>
		/// Cached hash code, where 0 stands for not yet computed.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// The report object, compared by ReposedReport.eq rather than by reference.
		/// </summary>
		private readonly genrap.reportschema.repository.ReposedReport rep;
		
		private readonly genrap.reportschema.document.ReposedReportPath path;
		
		/// <summary>
		/// Does no validation; create and the setters guarantee that neither field is null.
		/// </summary>
		private SetReportInPathCmd(genrap.reportschema.repository.ReposedReport rep, genrap.reportschema.document.ReposedReportPath path)
		{
			this.hash = 0;
			this.rep = rep;
			this.path = path;
		}
		
		public static genrap.logic.intf.appliers.SetReportInPathCmd create(genrap.reportschema.repository.ReposedReport rep, genrap.reportschema.document.ReposedReportPath path)
		{
			schema.runtime.err.SchemaException.ensure((rep != null));
			schema.runtime.err.SchemaException.ensure((path != null));
			return new genrap.logic.intf.appliers.SetReportInPathCmd(rep, path);
		}
		
		public virtual genrap.reportschema.repository.ReposedReport getRep()
		{
			return this.rep;
		}
		
		public virtual genrap.reportschema.document.ReposedReportPath getPath()
		{
			return this.path;
		}
		
		/// <summary>
		/// Returns a new command that keeps this path, and its hash is recomputed when first
		/// requested.
		/// </summary>
		public virtual genrap.logic.intf.appliers.SetReportInPathCmd setRep(genrap.reportschema.repository.ReposedReport rep)
		{
			schema.runtime.err.SchemaException.ensure((rep != null));
			return new genrap.logic.intf.appliers.SetReportInPathCmd(rep, this.path);
		}
		
		public virtual genrap.logic.intf.appliers.SetReportInPathCmd setPath(genrap.reportschema.document.ReposedReportPath path)
		{
			schema.runtime.err.SchemaException.ensure((path != null));
			return new genrap.logic.intf.appliers.SetReportInPathCmd(this.rep, path);
		}
		
		public override bool Equals(System.Object obj)
		{
			// A non-matching type or null gives false before the field comparison runs.
			return (((obj is genrap.logic.intf.appliers.SetReportInPathCmd) && this.eq(((genrap.logic.intf.appliers.SetReportInPathCmd)obj)))?1:0) != 0;
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.SetReportInPathCmd obj)
		{
			if (obj == null)
			return false;
			if (this == obj)
			return true;
			// If rep differs, path is not compared.
			return ((genrap.logic.intf.appliers.SetReportInPathCmd.eqRep(this, obj) && genrap.logic.intf.appliers.SetReportInPathCmd.eqPath(this, obj))?1:0) != 0;
		}
		
		private static bool eqRep(genrap.logic.intf.appliers.SetReportInPathCmd o1, genrap.logic.intf.appliers.SetReportInPathCmd o2)
		{
			genrap.reportschema.repository.ReposedReport f1 = o1.getRep();
			genrap.reportschema.repository.ReposedReport f2 = o2.getRep();
			// Null on both sides is equal and null on one side is unequal; otherwise
			// ReposedReport.eq decides.
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		private static bool eqPath(genrap.logic.intf.appliers.SetReportInPathCmd o1, genrap.logic.intf.appliers.SetReportInPathCmd o2)
		{
			genrap.reportschema.document.ReposedReportPath f1 = o1.getPath();
			genrap.reportschema.document.ReposedReportPath f2 = o2.getPath();
			return (((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)))?1:0) != 0;
		}
		
		public override System.String ToString()
		{
			// Builds text such as {rep=R, path=P}.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append(new System.Char[]{'{'});
			sb.append("rep=");
			sb.append(this.getRep());
			sb.append(new System.Char[]{',', ' '});
			sb.append("path=");
			sb.append(this.getPath());
			sb.append(new System.Char[]{'}'});
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// The hash is computed once, on the first call, and reused afterwards.
			int hc = this.hash;
			if (hc == 0)
			{
				hc = TYPE_HASH;
				// Each field's hash plus its own fixed constant is XOR-ed into the seed, and both
				// fields are guaranteed non-null.
				hc ^= this.rep.GetHashCode() + 1227387213;
				hc ^= this.path.GetHashCode() + -605765259;
				// TYPE_HASH replaces a zero result so that 0 keeps meaning uncomputed.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return this.hash;
		}
	}
}
