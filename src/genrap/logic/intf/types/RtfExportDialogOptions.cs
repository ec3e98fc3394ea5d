/*
 * Holds two boolean export options as an immutable value: create builds an instance, and each set
 * method returns a new instance with one field replaced while the receiver stays as it was.
 * Equals, eq and GetHashCode compare and hash both fields, so two instances built from the same
 * flags are interchangeable as keys. The hash is computed on first request and then cached.
 */
using System;
using genrap.logic.intf.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using Object = System.Object;

namespace genrap.logic.intf.types
{
	
	public class RtfExportDialogOptions:ImmObject
	{
		public virtual bool getHighResPic()
		{
			return highResPic;
		}
		public virtual bool getWmf()
		{
			return wmf;
		}
		/// <summary>
		/// Returns a copy carrying the new highResPic and the current wmf. Callers must keep the
		/// returned object, since this one is left unchanged.
		/// </summary>
		public virtual RtfExportDialogOptions setHighResPic(bool highResPic)
		{
			SchemaException.ensure(true);
			
			return new RtfExportDialogOptions(highResPic, wmf);
		}
		public virtual RtfExportDialogOptions setWmf(bool wmf)
		{
			SchemaException.ensure(true);
			
			return new RtfExportDialogOptions(highResPic, wmf);
		}
		public  override bool Equals(Object obj)
		{
			return obj is RtfExportDialogOptions && eq((RtfExportDialogOptions) obj);
		}
		public virtual bool eq(RtfExportDialogOptions obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;

		    return eqHighResPic(this, obj) && eqWmf(this, obj);
		}

	    private static bool eqHighResPic(RtfExportDialogOptions o1, RtfExportDialogOptions o2)
		{
			bool left = o1.getHighResPic();
			bool right = o2.getHighResPic();
			return left == right;
		}
		private static bool eqWmf(RtfExportDialogOptions o1, RtfExportDialogOptions o2)
		{
			bool left = o1.getWmf();
			bool right = o2.getWmf();
			return left == right;
		}
	    public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("highResPic=");
			sb.append(getHighResPic());
			sb.append(", ");
			sb.append("wmf=");
			sb.append(getWmf());
			sb.append("}");
			return sb.ToString();
		}
	    public override int GetHashCode()
		{
			// Zero marks the cache as empty. A computed value of zero is replaced by TYPE_HASH
			// below, so the cache is never left at zero and recomputed on every call.
			if (hash == 0)
			{
			    int h = TYPE_HASH;
				h ^= highResPic?1810097756:- 1810097757;
				h ^= wmf?1227392256:- 1227392257;
			    hash = h != 0? h:TYPE_HASH;
			}
			return hash;
		}

	    private int hash;
		private const int TYPE_HASH = 1225136126;
		private readonly bool highResPic;
		private readonly bool wmf;
		
		private RtfExportDialogOptions(bool highResPic, bool wmf)
		{
            this.hash = 0;
			{
				this.highResPic = highResPic;
				this.wmf = wmf;
			}
		}
		public static RtfExportDialogOptions create(bool highResPic, bool wmf)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RtfExportDialogOptions(highResPic, wmf);
		}
	}
}
