using System;
namespace genrap.logic.intf.appliers
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	using ReposedReportPath = genrap.reportschema.document.ReposedReportPath;
	
	/// <summary> Create a new empty report object in the repository. This object is tied to a restricted document.
	/// Typed arguments: path, label. 
	/// Pattern: Container.
	/// </summary>
	public class CreateRepEmptyReportCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 267203802;
		
		/// <summary>
		/// Zero means "not computed yet". GetHashCode caches the value here after the first call.
		/// </summary>
		private int hash;
		
		private readonly genrap.reportschema.document.ReposedReportPath path;
		
		private readonly System.String label;
		
		/// <summary> Constructor.</summary>
		/// <seealso cref="#create">
		/// </seealso>
		private CreateRepEmptyReportCmd(genrap.reportschema.document.ReposedReportPath path, System.String label)
		{
			hash = 0;
			this.path = path;
			this.label = label;
		}
		
		/// <summary> Static constructor with typed arguments.
		/// Not 'protected' because interpreter need to call it.
		/// 'create' <=> 'new'.
		/// </summary>
		public static CreateRepEmptyReportCmd create(genrap.reportschema.document.ReposedReportPath path, System.String label)
		{
			// path and label are required. GetHashCode calls methods on both without null checks.
			SchemaException.ensure(path != null);
			SchemaException.ensure(label != null);
			return new CreateRepEmptyReportCmd(path, label);
		}
		
		/// <summary> Untyped getter.</summary>
		public virtual ReposedReportPath getPath()
		{
			return path;
		}
		
		/// <summary> Untyped getter.</summary>
		public virtual System.String getLabel()
		{
			return label;
		}
		
		/// <summary> Update method.</summary> 
		/// <seealso cref="#setPath">
		/// </seealso>
		public virtual CreateRepEmptyReportCmd setPath(genrap.reportschema.document.ReposedReportPath path)
		{
			SchemaException.ensure(path != null);
			// This returns a new command and keeps label. The original object is unchanged.
			return new CreateRepEmptyReportCmd(path, label);
		}
		
		/// <summary> Update method.</summary> 
		/// <seealso cref="#setLabel">
		/// </seealso>
		public virtual CreateRepEmptyReportCmd setLabel(System.String label)
		{
			SchemaException.ensure(label != null);
			return new CreateRepEmptyReportCmd(path, label);
		}
		
		/// <summary> Equality.</summary>
		/// <returns> Returns true if 'this' is equal to the input parameter.
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			return (obj is CreateRepEmptyReportCmd) && eq((CreateRepEmptyReportCmd) obj);
		}
		
		/// <summary> Typed equality.</summary>
		/// <returns> Returns true if 'this' is equal to the input parameter.
		/// </returns>
		public virtual bool eq(CreateRepEmptyReportCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Paths are compared with their typed eq, and labels are compared by string value.
			return eqPath(this, obj) && eqLabel(this, obj);
		}
		
		private static bool eqPath(CreateRepEmptyReportCmd o1, CreateRepEmptyReportCmd o2)
		{
			ReposedReportPath v1 = o1.getPath();
			ReposedReportPath v2 = o2.getPath();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqLabel(CreateRepEmptyReportCmd o1, CreateRepEmptyReportCmd o2)
		{
			System.String v1 = o1.getLabel();
			System.String v2 = o2.getLabel();
			return v1 == null ? v2 == null : v2 != null && System.String.Equals(v1, v2);
		}
		
		/// <summary> String representation.</summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("path=");
			s.Append(getPath());
			s.Append(", ");
			s.Append("label=");
			s.Append(getLabel());
			s.Append("}");
			return s.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// These field offsets are the same as in CreateRepositoryDirectoryCmd. Only
				// TYPE_HASH keeps the two command types' hashes apart for equal data.
				h ^= ((System.Object) getPath()).GetHashCode() + - 605765259;
				h ^= (getLabel().GetHashCode() + - 1602565212);
				// A computed zero is replaced by TYPE_HASH so the cache is never mistaken for
				// empty.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
	}
}
