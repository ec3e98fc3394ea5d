/*
 * Encodes three placement cases, begin, end and center, as variants 0, 1 and 2. The factories hand
 * out three shared instances, so the values behave like an enumeration. eq compares only the
 * variant, so a cloned copy still equals the shared instance. The hash is recomputed from the
 * variant on each call, with no cached field.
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
	public class GridConstSizeAlignment : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 81171013;

		private static readonly GridConstSizeAlignment CONST_BEGIN = new GridConstSizeAlignment(0);
		private static readonly GridConstSizeAlignment CONST_END = new GridConstSizeAlignment(1);
		private static readonly GridConstSizeAlignment CONST_CENTER = new GridConstSizeAlignment(2);
		
		private readonly int variant;
		
		private GridConstSizeAlignment(int variant)
		{
			this.variant = variant;
		}
		
		
        public static GridConstSizeAlignment createBegin()
		{
			return CONST_BEGIN;
		}
		
		
        public static GridConstSizeAlignment createEnd()
		{
			return CONST_END;
		}
		
		
        public static GridConstSizeAlignment createCenter()
		{
			return CONST_CENTER;
		}

		/// <summary>
		/// Confirms the variant is one of the three cases; any other value throws via Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isBegin())
			{
				return ;
			}
	       if (isEnd())
			{
				return ;
			}
			if (isCenter())
			{
				return ;
			}
			
			throw Err.errM(this);
		}

		public virtual bool isBegin()
		{
			return variant == 0;
		}
		
		
		public virtual bool isEnd()
		{
			return variant == 1;
		}
		
		
		public virtual bool isCenter()
		{
			return variant == 2;
		}

		public override System.String ToString()
		{
			if (isBegin())
			{
				return "begin";
			}
			if (isEnd())
			{
				return "end";
			}
			if (isCenter())
			{
				return "center";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares the variant alone, and a null argument gives false.
		/// </summary>
		public virtual bool eq(GridConstSizeAlignment obj)
		{
			if (obj == null)
				return false;
			if (variant != obj.variant)
				return false;
			return true;
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is GridConstSizeAlignment && eq((GridConstSizeAlignment) obj);
		}

		public override int GetHashCode()
		{
			// + binds tighter than ^, so the whole seed is XORed with TYPE_HASH. The seeds are
			// begin 1601, end 1*(1-79)+1601 = 1523 and center 2*(2-79)+1601 = 1447.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		[javat("1;java/lang/CloneNotSupportedException;")][javaf(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
