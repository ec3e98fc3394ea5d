/*
 * Holds either no border or a BorderValue, as an immutable two-variant value. The none case is one
 * shared instance. The value case is built fresh by createValue, or by mkValue, which first
 * assembles a BorderValue from a type and two margins. asValue guards access to the payload. eq,
 * ToString and the cached hash code combine the tag with the payload's own Equals and text.
 */
using System;
using java.lang;
using genrap.ui.brireRelmpLib.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

#region Imports

using java.awt;
using com.ms.vjsharp.lang;

#endregion

namespace genrap.ui.framework.types 
{
	public class PanelBorder : ImmObject
	{
		#region Hash

		private const int TYPE_HASH = -1868792016;
		/// <summary>
		/// Holds the cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash;

		#endregion

		#region Constants

		private static readonly PanelBorder CONST_NONE = new PanelBorder(0);

		#endregion

		#region Variants

		private readonly int variant;
		private readonly Object value;

		private PanelBorder(int variant) 
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// The payload must be non-null, so a value-variant border always carries a BorderValue.
		/// </summary>
		private PanelBorder(int variant, Object value) 
		{
			this.hash = 0;
			SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		}
		public static PanelBorder createNone()
		{
			return CONST_NONE;
		}
		public static PanelBorder createValue(BorderValue value)
		{
			return new PanelBorder(1, value);
		}
		public static PanelBorder mkValue(BorderType type, Insets innerMargin, Insets outerMargin)
		{
			return createValue(BorderValue.create(type, innerMargin, outerMargin));
		}

		#endregion

		#region isVariant
		
		public virtual bool isNone()
		{
			return variant == 0;
		}
		public virtual bool isValue()
		{
			return variant == 1;
		}

		#endregion

		#region asVariant

		/// <summary>
		/// Fails through SchemaException.ensure on the none variant, so test isValue before
		/// calling.
		/// </summary>
		public virtual BorderValue asValue()
		{
			SchemaException.ensure(isValue());
			return (BorderValue)value;
		}

		#endregion

		#region match

		public virtual void match()
		{
			if(isNone()) { }
			else if(isValue()) { }
			else throw Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			if(isNone()) { }
			else if(isValue()) { asValue(); }
			else throw Err.errM(this);
		}
		#endregion

		#region toString

		public override System.String ToString()
		{
			if(isNone()) { return "none"; }
			// Embeds the payload's text, giving "value(" followed by the BorderValue's ToString
			// and ")".
			if(isValue()) { return "value"+"("+asValue()+")"; }
			throw SchemaException.err();
		}

		#endregion

		#region eq

		public virtual bool eq(PanelBorder obj)
		{
			if(obj == null) { return false; }
			if(this == obj) { return true; }
			// The tags must match first. After that, two null payloads count as equal; otherwise
			// the payload's Equals decides.
			return variant == obj.variant &&
				   (value == null
				   	? obj.value == null
				   	: obj.value != null
				   	  && value.Equals(obj.value));
		}
		public override bool Equals(Object obj)
		{
			return obj is PanelBorder
				   && eq((PanelBorder)obj);
		}

		#endregion

		#region hashCode

		/// <summary>
		/// Computed once and cached. A result of exactly 0 is replaced by TYPE_HASH so that 0 keeps
		/// meaning "not yet computed" and the work is not redone on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if(hash == 0) {
				hash = variant * (variant-79) + 1601;
				if(value != null) {
					hash ^= value is string
							? StringImpl.hashCode((string)value)
							: ObjectImpl.hashCode(value);
				} else {
					hash ^= TYPE_HASH;
				}
				if(hash==0) { hash = TYPE_HASH; }
			}
			return hash;
		}

		#endregion

		#region Clone

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
