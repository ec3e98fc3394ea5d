/*
 * Wraps an RSParElem with a hidden flag, as a value object whose setters return new instances and
 * keep the other field unchanged. Only elem is checked for null. Equality compares elem through
 * RSParElem.eq and then the flag. The cached hash mixes elem's hash with one of two constants
 * chosen by the flag.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.geom.data.types
{
	/// <summary>
	/// @invariant getElem() != null
	/// </summary>
	public class FormattedParElem : ImmObject
	{
		private const int TYPE_HASH = 547395476;
		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash = 0;
		private readonly genrap.reportschema.document.RSParElem elem;
		private readonly bool isHidden;

		/// <summary>
		/// The constructor is private so that create and setElem can enforce a non-null elem.
		/// </summary>
		private FormattedParElem(genrap.reportschema.document.RSParElem elem, bool isHidden)
		{
			this.elem = elem;
			this.isHidden = isHidden;
		}

		public static FormattedParElem create(genrap.reportschema.document.RSParElem elem, bool isHidden)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new FormattedParElem(elem, isHidden);
		}

		public virtual genrap.reportschema.document.RSParElem getElem()
		{
			return elem;
		}

		public virtual bool getIsHidden()
		{
			return isHidden;
		}

		public virtual FormattedParElem setElem(genrap.reportschema.document.RSParElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new FormattedParElem(elem, isHidden);
		}

		public virtual FormattedParElem setIsHidden(bool isHidden)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new FormattedParElem(elem, isHidden);
		}

		public override bool Equals(object obj)
			{
			return (obj is FormattedParElem && eq((FormattedParElem)obj));
		}

		public virtual bool eq(FormattedParElem obj)
			{
			if (obj == null) {
				return false;}
			if (this == obj) {
				return true;}
			return (
			  true
			  && eqElem(this,obj)
			  && eqIsHidden(this,obj)
			);
		}

		private static bool eqElem(FormattedParElem o1, FormattedParElem o2)
			{
			genrap.reportschema.document.RSParElem v1 = o1.getElem();
			genrap.reportschema.document.RSParElem v2 = o2.getElem();
			// Delegates to RSParElem.eq, so that type decides what counts as the same element.
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}

		private static bool eqIsHidden(FormattedParElem o1, FormattedParElem o2)
			{
			bool v1 = o1.getIsHidden();
			bool v2 = o2.getIsHidden();
			return v1.Equals(v2);
		}

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("elem=");
			sb.Append(getElem());
			sb.Append(", ");
			sb.Append("isHidden=");
			// The flag prints as lowercase true or false, as in {elem=..., isHidden=true}.
			sb.Append(getIsHidden() ? "true" : "false");
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
			{
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= elem.GetHashCode() + (-606082849);
				// Separate constants for true and false make the flag change the mixed value even
				// when elem is the same.
				h ^= (isHidden ? -2042837820 : 2042837819);
				this.hash = (h != 0 ? h : TYPE_HASH);
			} 
			return hash;
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}

}
