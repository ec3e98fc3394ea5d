/*
 * Immutable value object holding the inputs for creating a repository report: the report, its
 * path, a label and a flag for making it current. Instances come only from create or the set*
 * methods, which check that the three references are non-null and then call the private
 * constructor, so every field is non-null afterwards. Each set* method returns a fresh copy with
 * one field replaced and leaves the original untouched. Equality compares all four fields, and the
 * hash is computed once on first use and cached in hash.
 */
using System;
using genrap.reportschema.document;
using genrap.reportschema.repository;
namespace genrap.logic.intf.appliers
{
	public class CreateRepReportCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1381570181;
		
		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		private readonly ReposedReport rep;
		private readonly ReposedReportPath path;
		private readonly System.String label;
		private readonly bool setAsCurrent;
		
		/// <summary>
		/// Does no checks of its own, because create and the set* methods validate first. The hash
		/// starts at 0, so each new copy computes its own.
		/// </summary>
		private CreateRepReportCmd(ReposedReport rep, ReposedReportPath path, System.String label, bool setAsCurrent)
		{
			hash = 0;
			this.rep = rep;
			this.path = path;
			this.label = label;
			this.setAsCurrent = setAsCurrent;
		}
		public static CreateRepReportCmd create(ReposedReport rep, ReposedReportPath path, System.String label, bool setAsCurrent)
		{
			schema.runtime.err.SchemaException.ensure(rep != null);
			schema.runtime.err.SchemaException.ensure(path != null);
			schema.runtime.err.SchemaException.ensure(label != null);
			// The flag is a bool and cannot be null, so this check passes for any value.
			schema.runtime.err.SchemaException.ensure(true);
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}
		public virtual ReposedReport getRep()
		{
			return rep;
		}
		public virtual ReposedReportPath getPath()
		{
			return path;
		}
		public virtual System.String getLabel()
		{
			return label;
		}
		public virtual bool getSetAsCurrent()
		{
			return setAsCurrent;
		}
		/// <summary>
		/// Returns a new command rather than changing this one; the new instance gets a fresh hash
		/// because its fields differ.
		/// </summary>
		public virtual CreateRepReportCmd setRep(ReposedReport rep)
		{
			schema.runtime.err.SchemaException.ensure(rep != null);
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}
		public virtual CreateRepReportCmd setPath(ReposedReportPath path)
		{
			schema.runtime.err.SchemaException.ensure(path != null);
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}
		public virtual CreateRepReportCmd setLabel(System.String label)
		{
			schema.runtime.err.SchemaException.ensure(label != null);
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}
		public virtual CreateRepReportCmd setSetAsCurrent(bool setAsCurrent)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CreateRepReportCmd(rep, path, label, setAsCurrent);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is CreateRepReportCmd) && eq((CreateRepReportCmd) obj);
		}
		
		public virtual bool eq(CreateRepReportCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (System.Object) obj)
			{
				return true;
			}
			// Short-circuits, so the first differing field stops the comparison; the reference
			// check above already covers the same instance.
			return eqRep(this, obj) && eqPath(this, obj) && eqLabel(this, obj) && eqSetAsCurrent(this, obj);
		}
		
		private static bool eqRep(CreateRepReportCmd o1, CreateRepReportCmd o2)
		{
			ReposedReport o1_rep = o1.getRep();
			ReposedReport o2_rep = o2.getRep();
			// Compares reports through their own eq; the null branches only matter for a null
			// field, which the factories do not produce.
			return o1_rep == null?o2_rep == null:(o2_rep != null) && o1_rep.eq(o2_rep);
		}
		private static bool eqPath(CreateRepReportCmd o1, CreateRepReportCmd o2)
		{
			ReposedReportPath o1_path = o1.getPath();
			ReposedReportPath o2_path = o2.getPath();
			return o1_path == null?o2_path == null:(o2_path != null) && o1_path.eq(o2_path);
		}
		private static bool eqLabel(CreateRepReportCmd o1, CreateRepReportCmd o2)
		{
			System.String o1_label = o1.getLabel();
			System.String o2_label = o2.getLabel();
			return o1_label == null?o2_label == null:(o2_label != null) && o1_label.Equals(o2_label);
		}
		private static bool eqSetAsCurrent(CreateRepReportCmd o1, CreateRepReportCmd o2)
		{
			bool o1_setAsCurrent = o1.getSetAsCurrent();
			bool o2_setAsCurrent = o2.getSetAsCurrent();
			return o1_setAsCurrent == o2_setAsCurrent;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("rep=");
			result.Append(getRep());
			result.Append(", ");
			result.Append("path=");
			result.Append(getPath());
			result.Append(", ");
			result.Append("label=");
			result.Append(getLabel());
			result.Append(", ");
			result.Append("setAsCurrent=");
			// Writes the flag as lowercase true or false.
			result.Append(getSetAsCurrent() ? "true" : "false");
			result.Append("}");
			return result.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR, so equal hashes
				// in two different fields do not simply cancel out.
				result ^= rep.GetHashCode() + 1227387213;
				result ^= path.GetHashCode() + - 605765259;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(label) + - 1602565212;
				// The two constants are bitwise complements (~933284853 is -933284854), so true
				// and false flip every bit of this term.
				result ^= setAsCurrent?933284853:- 933284854;
				// If the mix comes out 0, TYPE_HASH is stored instead, so the cache check above
				// still sees the hash as computed.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
