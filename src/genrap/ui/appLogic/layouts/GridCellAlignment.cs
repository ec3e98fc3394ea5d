/*
 * Represents a grid cell alignment as a value with two cases. Variant 0 is stretch and has no
 * payload; variant 1 is a constant-size alignment that carries a GridConstSizeAlignment in value.
 * The stretch case is a single shared instance, while each createConstSize call builds a new one.
 * Callers test the case with the is methods before reading the payload through asConstSize.
 * Equality and the cached hash both combine the variant with the payload.
 */
using System;
using javaf=com.ms.vjsharp.cor.JavaFlags;
using javat=com.ms.vjsharp.cor.JavaThrownExceptions;
using javai=com.ms.vjsharp.cor.JavaInterfaces;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;


namespace genrap.ui.appLogic.layouts
{
	[javai("1;schema/runtime/datatypes/ImmObject;")]
	public class GridCellAlignment : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 492604635;
		private int hash;
		private static readonly GridCellAlignment CONST_STRETCH = new GridCellAlignment(0);

		/// <summary>
		/// 0 for stretch and 1 for constSize. The match methods and ToString reject any other
		/// value.
		/// </summary>
		private readonly int variant;
		
		
		/// <summary>
		/// Payload of the constSize case. It is null only for stretch, because the two-argument
		/// constructor demands a non-null value.
		/// </summary>
		private readonly System.Object value;
		
		private GridCellAlignment(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private GridCellAlignment(int variant, System.Object value)
		{
			hash = 0;
            bool condition = value != null;
			SchemaException.ensure(condition);
			this.variant = variant;
			this.value = value;
		}
		
		
        public static GridCellAlignment createStretch()
		{
			return CONST_STRETCH;
		}
		
		
        public static GridCellAlignment createConstSize(GridConstSizeAlignment value)
		{
			return new GridCellAlignment(1, value);
		}
		
		
		public virtual bool isStretch()
		{
			return variant == 0;
		}
		
		
		public virtual bool isConstSize()
		{
			return variant == 1;
		}
		
		/// <summary>
		/// Valid only when isConstSize is true; on a stretch value the ensure check receives false.
		/// </summary>
		public virtual GridConstSizeAlignment asConstSize()
		{
			bool condition = isConstSize();
			SchemaException.ensure(condition);
	        return (GridConstSizeAlignment) value;
		}

		/// <summary>
		/// Checks that the variant is one of the two known cases and does nothing else. Any other
		/// variant throws the error built by Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isStretch())
			{
				return ;
			}
	       if (isConstSize())
			{
				return ;
			}
			
			throw Err.errM(this);
		}

        /// <summary>
        /// Works like match, but for constSize it also reads the payload through asConstSize, so
        /// that check runs as well.
        /// </summary>
        public virtual void matchUnpack()
		{
			if (isStretch())
			{
				return ;
			}
	        if (isConstSize())
			{
				asConstSize();
				return ;
			}
			
			throw Err.errM(this);
		}

		public override System.String ToString()
		{
			if (isStretch())
			{
				return "stretch";
			}
			if (isConstSize())
			{
				return "constSize(" + ((GridConstSizeAlignment) asConstSize()) + ")";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(GridCellAlignment obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (variant != obj.variant)
				return false;
			// Payloads compare through Equals. Two constSize instances holding the same
			// GridConstSizeAlignment case are therefore equal even when they are different
			// objects.
			if (! ((value == null)?obj.value == null:(obj.value != null && value.Equals(obj.value))))
				return false;
			return true;
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is GridCellAlignment && eq((GridCellAlignment) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The variant seed is 1601 for stretch and 1*(1-79)+1601 = 1523 for constSize.
				// Stretch then mixes in TYPE_HASH, while constSize mixes in the payload's hash.
				int code = variant * (variant - 79) + 1601;
				if (value != null)
				{
					code ^= ((value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				}
				else
				{
					code ^= TYPE_HASH;
				}
				hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}
		
		[javat("1;java/lang/CloneNotSupportedException;")][javaf(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
