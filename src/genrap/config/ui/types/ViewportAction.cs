using System;

namespace genrap.config.ui.types
{
	/// <summary> Viewport Action </summary>
	public class ViewportAction : schema.runtime.datatypes.ImmObject
	{
		// typ wariantowy z czterema wariantami:
		// nextPage - Przejdü do nastÍpnej strony
		// prevPage - PrzejdŸ do poprzedniej strony
		// showPageDialog - Otwarcie okna dialogowego przechodzenia po stronach
		// showZoomDialog - Otwarcie okna dialogowego ustawienia zoomu.
		private const int TYPE_HASH = - 861955428;
        /// <summary>
        /// Each variant has one shared instance, numbered 0 to 3. The is* methods and ToString
        /// depend on this numbering, so renumbering must change all of them together.
        /// </summary>
        private static readonly ViewportAction CONST_NEXTPAGE = new ViewportAction(0);
        private static readonly ViewportAction CONST_PREVPAGE = new ViewportAction(1);
        private static readonly ViewportAction CONST_SHOWPAGEDIALOG = new ViewportAction(2);
        private static readonly ViewportAction CONST_SHOWZOOMDIALOG = new ViewportAction(3);
		
		private readonly int variant;
		
		/// <summary>
		/// Private, so only the four shared instances exist and variant is always 0 to 3.
		/// </summary>
		private ViewportAction(int variant)
		{
			this.variant = variant;
		}
		
		/// <summary> wartoúÊ nextPage - Przejdü do nastÍpnej strony </summary>
		public static ViewportAction createNextPage()
		{
			return CONST_NEXTPAGE;
		}
		/// <summary> wartoúÊ prevPage - PrzejdŸ do poprzedniej strony </summary>
		public static ViewportAction createPrevPage()
		{
			return CONST_PREVPAGE;
		}
		/// <summary> wartoúÊ showPageDialog - Otwarcie okna dialogowego przechodzenia po stronach </summary>
		public static ViewportAction createShowPageDialog()
		{
			return CONST_SHOWPAGEDIALOG;
		}
		/// <summary> wartoúÊ showZoomDialog - Otwarcie okna dialogowego ustawienia zoomu. </summary>
		public static ViewportAction createShowZoomDialog()
		{
			return CONST_SHOWZOOMDIALOG;
		}
		
		
		/// <summary> sprawdza, czy zachodzi wariant <code>nextPage</code> </summary>
		public virtual void  match()
		{
			if (isNextPage())
			{
				return ;
			}
			else if (isPrevPage())
			{
			}
			else if (isShowPageDialog())
			{
			}
			else if (isShowZoomDialog())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>nextPage</code> </summary>
		public virtual bool isNextPage()
		{
			return (variant == 0);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>prevPage</code> </summary>
		public virtual bool isPrevPage()
		{
			return (variant == 1);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>showPageDialog</code> </summary>
		public virtual bool isShowPageDialog()
		{
			return (variant == 2);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>showZoomDialog</code> </summary>
		public virtual bool isShowZoomDialog()
		{
			return (variant == 3);
		}
		
		public override System.String ToString()
		{
			if (isNextPage())
			{
				return ("nextPage");
			}
			else if (isPrevPage())
			{
				return ("prevPage");
			}
			else if (isShowPageDialog())
			{
				return ("showPageDialog");
			}
			else if (isShowZoomDialog())
			{
				return ("showZoomDialog");
			}
			
			// This line is reached only for a variant outside 0 to 3.
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(ViewportAction obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ViewportAction && eq((ViewportAction) obj));
		}
		
		/// <summary>
		/// Example hash inputs for variants 0 to 3: 1601, 1523, 1447 and 1373, each XORed with
		/// TYPE_HASH. '+' is applied before '^'.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}


		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
