/*
 * Bundles a printable document as an immutable value: its list of pages and its RenderDocDim
 * dimensions. create and the set methods require both to be non-null and return a new PrintDoc
 * each time. eq compares pages, then dim, through their own eq methods. GetHashCode XORs both
 * parts' hashes into a value it caches.
 */
namespace genrap.renderschema
{
	using System;
	using com.ms.vjsharp.cor;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrintDoc
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1101716629;
		/// <summary>
		/// Hash cache; 0 means not computed yet, and the constructor resets it for every new
		/// instance.
		/// </summary>
		private int hash;
		private readonly genrap.renderschema.PrintDocPages pages;
		private readonly genrap.renderschema.RenderDocDim dim;
		
		//#region <init>

		private PrintDoc(genrap.renderschema.PrintDocPages pages, genrap.renderschema.RenderDocDim dim)
		{
			hash = 0;
			this.pages = pages;
			this.dim = dim;
		}
		
		//#endregion

		//#region create

		public static genrap.renderschema.PrintDoc create(genrap.renderschema.PrintDocPages pages, genrap.renderschema.RenderDocDim dim)
		{
			schema.runtime.err.SchemaException.ensure(pages != null);
			schema.runtime.err.SchemaException.ensure(dim != null);
			return new genrap.renderschema.PrintDoc(pages, dim);
		}

		#region set
		
		public virtual genrap.renderschema.PrintDocPages getPages()
		{
			return pages;
		}
		
		public virtual genrap.renderschema.RenderDocDim getDim()
		{
			return dim;
		}
		
		public virtual genrap.renderschema.PrintDoc setPages(genrap.renderschema.PrintDocPages pages)
		{
			schema.runtime.err.SchemaException.ensure(pages != null);
			return new genrap.renderschema.PrintDoc(pages, dim);
		}
		
		public virtual genrap.renderschema.PrintDoc setDim(genrap.renderschema.RenderDocDim dim)
		{
			schema.runtime.err.SchemaException.ensure(dim != null);
			return new genrap.renderschema.PrintDoc(pages, dim);
		}

		#endregion

		//#endregion

		//#region eq

		public override bool Equals(System.Object obj)
		{
			return obj is genrap.renderschema.PrintDoc
				&& eq((genrap.renderschema.PrintDoc)obj)
					? true : false;
		}
		
		public virtual bool eq(genrap.renderschema.PrintDoc obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Pages are compared first, and dim is only consulted when the pages are equal.
			return  
				eqPages(this, obj) && 
					eqDim(this, obj)
								? true : false;
		}
		
		private static bool eqPages(genrap.renderschema.PrintDoc o1, genrap.renderschema.PrintDoc o2)
		{
			genrap.renderschema.PrintDocPages v1 = o1.getPages();
			genrap.renderschema.PrintDocPages v2 = o2.getPages();
			// Handles null on either side, even though create and setPages never store null: both
			// null counts as equal, one null as unequal.
			return 
				v1 == null 
					? v2 == null 
						: v2 != null && v1.eq(v2)
							? true : false;
		}
		
		private static bool eqDim(genrap.renderschema.PrintDoc o1, genrap.renderschema.PrintDoc o2)
		{
			genrap.renderschema.RenderDocDim v1 = o1.getDim();
			genrap.renderschema.RenderDocDim v2 = o2.getDim();
			return 
				v1 == null 
					? v2 == null 
						: v2 != null && v1.eq(v2)
							? true : false;
		}

		//#endregion

		//#region toString

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("pages=");
			buf.append("" + (getPages()));
			buf.append(", ");
			buf.append("dim=");
			buf.append("" + (getDim()));
			buf.append("}");
			return buf.ToString();
		}

		#region hash
		
		public override int GetHashCode()
		{
			if (hash != 0)
			{
				return hash;
			}
			int value = TYPE_HASH;
			// Each part's hash is shifted by its own constant before the XOR, so the two parts
			// contribute differently even when pages and dim hash alike. Both fields are used
			// without a null check because create and the set methods refuse null.
			value ^= (pages.GetHashCode() + (-1598866316));
			value ^= (dim.GetHashCode() + 1227373880);
			// A result of 0 is swapped for TYPE_HASH, so the cached value never equals the
			// not-computed marker.
			return hash = value != 0 ? value : TYPE_HASH;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			genrap.renderschema.PrintDoc res;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			res = (genrap.renderschema.PrintDoc)base.MemberwiseClone();
			return res;
		}
		#endregion
		
		//#endregion
	}
}
