using System;

namespace genrap.convertschema
{
	/// <summary> Wyr¸wnanie tekstu </summary>
	public class ConvertAlignment : schema.runtime.datatypes.ImmObject
	{
		// typ wariantowy z czterema wariantami:
		// left - Tekst wyr¸wnany do lewej krawÍdzi
		// center - Tekst wyr¸wnany do 單rodka
		// right - Tekst wyr¸wnany do prawej krawÍdzi
		// justify - Tekst wyr¸wnany do lewej i prawej krawÍdzi
		private const int TYPE_HASH = - 435641968;
        /// <summary>
        /// Shared instances numbered 0 left, 1 center, 2 right, 3 justify. The is* methods and
        /// ToString use these numbers.
        /// </summary>
        private static readonly ConvertAlignment CONST_LEFT = new ConvertAlignment(0);
        private static readonly ConvertAlignment CONST_CENTER = new ConvertAlignment(1);
        private static readonly ConvertAlignment CONST_RIGHT = new ConvertAlignment(2);
        private static readonly ConvertAlignment CONST_JUSTIFY = new ConvertAlignment(3);
		
		private readonly int variant;
		
		/// <summary>
		/// Private, so only the four shared instances exist and reference comparison is enough
		/// between them.
		/// </summary>
		private ConvertAlignment(int variant)
		{
			this.variant = variant;
		}
		
		/// <summary> wartoúÊ left - Tekst wyr¸wnany do lewej krawÍdzi </summary>
		public static ConvertAlignment createLeft()
		{
			return CONST_LEFT;
		}
		/// <summary> wartoúÊ center - Tekst wyr¸wnany do Ūrodka </summary>
		public static ConvertAlignment createCenter()
		{
			return CONST_CENTER;
		}
		/// <summary> wartoúÊ right - Tekst wyr¸wnany do prawej krawÍdzi </summary>
		public static ConvertAlignment createRight()
		{
			return CONST_RIGHT;
		}
		/// <summary> wartoúÊ justify - Tekst wyr¸wnany do lewej i prawej krawÍdzi </summary>
		public static ConvertAlignment createJustify()
		{
			return CONST_JUSTIFY;
		}
		
		
		/// <summary> sprawdza, czy zachodzi wariant <code>left</code> </summary>
		public virtual void  match()
		{
			if (isLeft())
			{
				return ;
			}
			else if (isCenter())
			{
			}
			else if (isRight())
			{
			}
			else if (isJustify())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>left</code> </summary>
		public virtual bool isLeft()
		{
			return (variant == 0);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>center</code> </summary>
		public virtual bool isCenter()
		{
			return (variant == 1);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>right</code> </summary>
		public virtual bool isRight()
		{
			return (variant == 2);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>justify</code> </summary>
		public virtual bool isJustify()
		{
			return (variant == 3);
		}
		
		public override System.String ToString()
		{
			if (isLeft())
			{
				return ("left");
			}
			else if (isCenter())
			{
				return ("center");
			}
			else if (isRight())
			{
				return ("right");
			}
			else if (isJustify())
			{
				return ("justify");
			}
			
			// This line is reached only for a variant outside 0 to 3.
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(ConvertAlignment obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ConvertAlignment && eq((ConvertAlignment) obj));
		}
		
		public override int GetHashCode()
		{
			// Hash input before XOR with TYPE_HASH: 1601 for left, 1523 for center, 1447 for
			// right, 1373 for justify.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}


		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
