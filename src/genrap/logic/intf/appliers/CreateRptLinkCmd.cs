/*
 * Immutable command value pairing a link title with a RptLinkDest destination. create and both
 * setters require non-null arguments and build a new instance through the private constructor, so
 * neither field is ever null. Equality compares the title by string Equals and the destination by
 * its eq, and GetHashCode mixes both into a hash that is computed once and cached.
 */
using System;
using genrap.reportschema;
namespace genrap.logic.intf.appliers
{
	public class CreateRptLinkCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1627861574;
		
		/// <summary>
		/// Lazily filled hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly System.String title;
		private readonly RptLinkDest dest;
		
		private CreateRptLinkCmd(System.String title, RptLinkDest dest)
		{
			hash = 0;
			this.title = title;
			this.dest = dest;
		}
		public static CreateRptLinkCmd create(System.String title, RptLinkDest dest)
		{
			schema.runtime.err.SchemaException.ensure(title != null);
			schema.runtime.err.SchemaException.ensure(dest != null);
			return new CreateRptLinkCmd(title, dest);
		}
		public virtual System.String getTitle()
		{
			return title;
		}
		public virtual RptLinkDest getDest()
		{
			return dest;
		}
		public virtual CreateRptLinkCmd setTitle(System.String title)
		{
			schema.runtime.err.SchemaException.ensure(title != null);
			return new CreateRptLinkCmd(title, dest);
		}
		/// <summary>
		/// Returns a copy with only the destination replaced; the title is carried over.
		/// </summary>
		public virtual CreateRptLinkCmd setDest(RptLinkDest dest)
		{
			schema.runtime.err.SchemaException.ensure(dest != null);
			return new CreateRptLinkCmd(title, dest);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is CreateRptLinkCmd) && eq((CreateRptLinkCmd) obj);
		}
		
		public virtual bool eq(CreateRptLinkCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (System.Object) obj)
			{
				return true;
			}
			// The title is compared first; the destination's eq is called only when the titles
			// match.
			return eqTitle(this, obj) && eqDest(this, obj);
		}
		
		private static bool eqTitle(CreateRptLinkCmd o1, CreateRptLinkCmd o2)
		{
			System.String o1_title = o1.getTitle();
			System.String o2_title = o2.getTitle();
			// String Equals here is an ordinal, case-sensitive comparison.
			return o1_title == null?o2_title == null:(o2_title != null) && o1_title.Equals(o2_title);
		}
		private static bool eqDest(CreateRptLinkCmd o1, CreateRptLinkCmd o2)
		{
			RptLinkDest o1_dest = o1.getDest();
			RptLinkDest o2_dest = o2.getDest();
			return o1_dest == null?o2_dest == null:(o2_dest != null) && o1_dest.eq(o2_dest);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("title=");
			result.Append(getTitle());
			result.Append(", ");
			result.Append("dest=");
			result.Append(getDest());
			result.Append("}");
			return result.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Neither field can be null here, since every construction path checks them, so
				// both hash calls are made without a guard.
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + - 1594921208;
				result ^= dest.GetHashCode() + - 606118926;
				// A zero mix is replaced by TYPE_HASH so the cached value is never mistaken for
				// not computed.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
