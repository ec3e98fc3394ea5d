/*
 * ColPctAndIndex is an immutable pair of a non-null ColPct and an int index. It is built through
 * create and changed only by setPct or setIndex, which return new pairs. Equality checks the
 * reference first, then compares pct with ColPct.eq and index with ==. The hash is computed lazily
 * from both fields and cached in hash, the only field that is not readonly.
 */
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using java.io;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.columns.optimalsum.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColPctAndIndex : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1079708740;

		/// <summary>
		/// Zero means "not yet computed"; GetHashCode never leaves it at zero once it has run.
		/// </summary>
		private int hash;

		private readonly genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct pct;

		private readonly int index;

		private ColPctAndIndex(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct pct, int index)
		{
			this.hash = 0;
			this.pct = pct;
			this.index = index;
		}

		/// <summary>
		/// Only pct is checked; any int, including a negative one, is accepted as index.
		/// </summary>
		public static ColPctAndIndex create(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct pct, int index)
		{
			int num;
			if (pct == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			SchemaException.ensure(true);
			return new ColPctAndIndex(pct, index);
		}

		public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct getPct()
		{
			return this.pct;
		}

		public virtual int getIndex()
		{
			return this.index;
		}

		/// <summary>
		/// Keeps the current index and checks the new pct for null just as create does.
		/// </summary>
		public virtual ColPctAndIndex setPct(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct pct)
		{
			int num;
			if (pct == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new ColPctAndIndex(pct, this.index);
		}

		public virtual ColPctAndIndex setIndex(int index)
		{
			SchemaException.ensure(true);
			return new ColPctAndIndex(this.pct, index);
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is ColPctAndIndex) || !this.eq((ColPctAndIndex)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		public virtual bool eq(ColPctAndIndex obj)
		{
			// A null argument gives false rather than an error, and the same instance
			// short-circuits to true before any field is compared.
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int num;
			if (!ColPctAndIndex.eqPct(this, obj) || !ColPctAndIndex.eqIndex(this, obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		/// <summary>
		/// Two null pcts count as equal and a null on just one side as unequal, so ColPct.eq is
		/// only called with non-null operands.
		/// </summary>
		private static bool eqPct(ColPctAndIndex o1, ColPctAndIndex o2)
		{
			genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct pct = o1.getPct();
			genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct colPct = o2.getPct();
			int num;
			if (pct == null)
			{
				if (colPct != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (colPct == null || !pct.eq(colPct))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		private static bool eqIndex(ColPctAndIndex o1, ColPctAndIndex o2)
		{
			int index = o1.getIndex();
			int index2 = o2.getIndex();
			return index == index2;
		}

		/// <summary>
		/// Prints as e.g. {pct=P, index=2}, where P is pct's own string form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("pct=");
			stringBuffer.append(this.getPct());
			stringBuffer.append(", ");
			stringBuffer.append("index=");
			stringBuffer.append(this.getIndex());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = ColPctAndIndex.TYPE_HASH;
				num ^= this.pct.GetHashCode() + 1227385233;
				num ^= this.index + -1604946558;
				// If the mixed value is exactly zero, TYPE_HASH is stored instead, so the cache
				// reads as filled and later calls return at once.
				this.hash = ((num != 0) ? num : ColPctAndIndex.TYPE_HASH);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
