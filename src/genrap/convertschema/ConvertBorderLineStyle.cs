using System;

namespace genrap.convertschema
{
	/// <summary> Styl obramowania tekstu </summary>
	public class ConvertBorderLineStyle : schema.runtime.datatypes.ImmObject
	{
		// typ wariantowy z piÍcioma wariantami:
		private const int TYPE_HASH = - 1831551682;
        /// <summary>
        /// Shared instances numbered 0 none, 1 solid, 2 dotted, 3 dashed, 4 dotdash. Renumbering
        /// must follow through the is* methods and ToString.
        /// </summary>
        private static readonly ConvertBorderLineStyle CONST_NONE = new ConvertBorderLineStyle(0);
        private static readonly ConvertBorderLineStyle CONST_SOLID = new ConvertBorderLineStyle(1);
        private static readonly ConvertBorderLineStyle CONST_DOTTED = new ConvertBorderLineStyle(2);
        private static readonly ConvertBorderLineStyle CONST_DASHED = new ConvertBorderLineStyle(3);
        private static readonly ConvertBorderLineStyle CONST_DOTDASH = new ConvertBorderLineStyle(4);
		
		private readonly int variant;
		
		/// <summary>
		/// Private, so variant is always 0 to 4 and each style exists once.
		/// </summary>
		private ConvertBorderLineStyle(int variant)
		{
			this.variant = variant;
		}
		
		/// <summary> wartoúÊ none </summary>
		public static ConvertBorderLineStyle createNone()
		{
			return CONST_NONE;
		}
		/// <summary> wartoúÊ solid </summary>
		public static ConvertBorderLineStyle createSolid()
		{
			return CONST_SOLID;
		}
		/// <summary> wartoúÊ dotted </summary>
		public static ConvertBorderLineStyle createDotted()
		{
			return CONST_DOTTED;
		}
		/// <summary> wartoúÊ dashed </summary>
		public static ConvertBorderLineStyle createDashed()
		{
			return CONST_DASHED;
		}
		/// <summary> wartoúÊ dotdash </summary>
		public static ConvertBorderLineStyle createDotdash()
		{
			return CONST_DOTDASH;
		}
		
		
		/// <summary> sprawdza, czy zachodzi wariant <code>none</code> </summary>
		public virtual void  match()
		{
			if (isNone())
			{
				return ;
			}
			else if (isSolid())
			{
			}
			else if (isDotted())
			{
			}
			else if (isDashed())
			{
			}
			else if (isDotdash())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>none</code> </summary>
		public virtual bool isNone()
		{
			return (variant == 0);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>solid</code> </summary>
		public virtual bool isSolid()
		{
			return (variant == 1);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>dotted</code> </summary>
		public virtual bool isDotted()
		{
			return (variant == 2);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>dashed</code> </summary>
		public virtual bool isDashed()
		{
			return (variant == 3);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>dotdash</code> </summary>
		public virtual bool isDotdash()
		{
			return (variant == 4);
		}
		
		public override System.String ToString()
		{
			if (isNone())
			{
				return ("none");
			}
			else if (isSolid())
			{
				return ("solid");
			}
			else if (isDotted())
			{
				return ("dotted");
			}
			else if (isDashed())
			{
				return ("dashed");
			}
			else if (isDotdash())
			{
				return ("dotdash");
			}
			
			// This line is reached only for a variant outside 0 to 4.
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(ConvertBorderLineStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ConvertBorderLineStyle && eq((ConvertBorderLineStyle) obj));
		}
		
		public override int GetHashCode()
		{
			// Hash input before XOR with TYPE_HASH: 1601, 1523, 1447, 1373 and 1301 for variants 0
			// to 4.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}


		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
