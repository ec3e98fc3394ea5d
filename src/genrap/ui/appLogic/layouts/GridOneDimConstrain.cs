/*
 * Describes placement along one grid axis through seven values: a cell alignment, two weights, a
 * first and last cell, and two margins. Only the alignment is checked, for non-null; all numbers
 * are stored as given. Every set method copies the other six fields into a new instance, so a
 * value never changes once built. Equality checks each field in turn through its own static
 * comparer. The hash is computed on first use, cached, and mixes every field with its own offset.
 */
using System;
using javaf=com.ms.vjsharp.cor.JavaFlags;
using javat=com.ms.vjsharp.cor.JavaThrownExceptions;
using javai=com.ms.vjsharp.cor.JavaInterfaces;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.layouts
{
	[javai("1;schema/runtime/datatypes/ImmObject;")]
	public class GridOneDimConstrain : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 639837967;
		/// <summary>
		/// Cached hash, where 0 means not yet computed. Instances from set methods start empty
		/// again.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Create and setAligment reject null, so GetHashCode can call this field's GetHashCode
		/// without a null check.
		/// </summary>
		private readonly GridCellAlignment aligment;
		
		
		/// <summary>
		/// Neither weight is range-checked. Both are compared with == and hashed through integer
		/// conversions.
		/// </summary>
		private readonly double enlargedWeight;
		
		
		private readonly double reducedWeight;
		
		
		/// <summary>
		/// firstCell and lastCell are stored without checking order or sign, so a span whose last
		/// cell comes before its first is accepted.
		/// </summary>
		private readonly int firstCell;
		
		
		private readonly int lastCell;
		
		
		private readonly int beginMargin;
		
		
		private readonly int endMargin;
		
		private GridOneDimConstrain(GridCellAlignment aligment, double enlargedWeight, double reducedWeight, int firstCell, int lastCell, int beginMargin, int endMargin)
		{
			hash = 0;
			this.aligment = aligment;
			this.enlargedWeight = enlargedWeight;
			this.reducedWeight = reducedWeight;
			this.firstCell = firstCell;
			this.lastCell = lastCell;
			this.beginMargin = beginMargin;
			this.endMargin = endMargin;
		}
		
		
		/// <summary>
		/// Only the alignment argument is validated; the other six are accepted as they are.
		/// </summary>
		public static GridOneDimConstrain create(GridCellAlignment aligment, double enlargedWeight, double reducedWeight, int firstCell, int lastCell, int beginMargin, int endMargin)
		{
            bool condition = aligment != null;
			SchemaException.ensure(condition);
			condition = true;
			SchemaException.ensure(condition);
			condition = true;
			SchemaException.ensure(condition);
			condition = true;
			SchemaException.ensure(condition);
			condition = true;
			SchemaException.ensure(condition);
			condition = true;
			SchemaException.ensure(condition);
			condition = true;
			SchemaException.ensure(condition);
			return new GridOneDimConstrain(aligment, enlargedWeight, reducedWeight, firstCell, lastCell, beginMargin, endMargin);
		}
		
		
		public virtual GridCellAlignment getAligment()
		{
			return aligment;
		}
		
		
		public virtual double getEnlargedWeight()
		{
			return enlargedWeight;
		}
		
		
		public virtual double getReducedWeight()
		{
			return reducedWeight;
		}
		
		
		public virtual int getFirstCell()
		{
			return firstCell;
		}
		
		
		public virtual int getLastCell()
		{
			return lastCell;
		}
		
		
		public virtual int getBeginMargin()
		{
			return beginMargin;
		}
		
		
		public virtual int getEndMargin()
		{
			return endMargin;
		}
		
		
		/// <summary>
		/// Each set method builds a new instance from the current fields with one value replaced.
		/// The receiver keeps its own fields and cached hash.
		/// </summary>
		public virtual GridOneDimConstrain setAligment(GridCellAlignment aligment)
		{
            bool condition = aligment != null;
			SchemaException.ensure(condition);
			return new GridOneDimConstrain(aligment, enlargedWeight, reducedWeight, firstCell, lastCell, beginMargin, endMargin);
		}
		
		
		public virtual GridOneDimConstrain setEnlargedWeight(double enlargedWeight)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new GridOneDimConstrain(aligment, enlargedWeight, reducedWeight, firstCell, lastCell, beginMargin, endMargin);
		}
		
		
		public virtual GridOneDimConstrain setReducedWeight(double reducedWeight)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new GridOneDimConstrain(aligment, enlargedWeight, reducedWeight, firstCell, lastCell, beginMargin, endMargin);
		}
		
		
		public virtual GridOneDimConstrain setFirstCell(int firstCell)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new GridOneDimConstrain(aligment, enlargedWeight, reducedWeight, firstCell, lastCell, beginMargin, endMargin);
		}
		
		
		public virtual GridOneDimConstrain setLastCell(int lastCell)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new GridOneDimConstrain(aligment, enlargedWeight, reducedWeight, firstCell, lastCell, beginMargin, endMargin);
		}
		
		
		public virtual GridOneDimConstrain setBeginMargin(int beginMargin)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new GridOneDimConstrain(aligment, enlargedWeight, reducedWeight, firstCell, lastCell, beginMargin, endMargin);
		}
		
		
		public virtual GridOneDimConstrain setEndMargin(int endMargin)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new GridOneDimConstrain(aligment, enlargedWeight, reducedWeight, firstCell, lastCell, beginMargin, endMargin);
		}
		
		
		public override bool Equals(System.Object obj)
		{
			return obj is GridOneDimConstrain && eq((GridOneDimConstrain) obj);
		}
		
		
		/// <summary>
		/// Fields are compared in declaration order, and the first mismatch returns false. The
		/// reference check lets an instance equal itself without any field comparison.
		/// </summary>
		public virtual bool eq(GridOneDimConstrain obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!(eqAligment(this, obj)))
				return false;
			if (!(eqEnlargedWeight(this, obj)))
				return false;
			if (!(eqReducedWeight(this, obj)))
				return false;
			if (!(eqFirstCell(this, obj)))
				return false;
			if (!(eqLastCell(this, obj)))
				return false;
			if (!(eqBeginMargin(this, obj)))
				return false;
			if (!(eqEndMargin(this, obj)))
				return false;
			return true;
		}
		
		
		private static bool eqAligment(GridOneDimConstrain o1, GridOneDimConstrain o2)
		{
            GridCellAlignment o1val = o1.getAligment();
            GridCellAlignment o2val = o2.getAligment();

			// Alignment compares by value through GridCellAlignment.eq, so constSize alignments
			// built by separate calls with the same case still match.
			return (o1val == null) ? o2val == null : (o2val != null && o1val.eq(o2val));
		}
		
		
		/// <summary>
		/// Because == is used, a NaN weight makes two separately built instances unequal even with
		/// identical arguments. 0.0 and -0.0 count as equal.
		/// </summary>
		private static bool eqEnlargedWeight(GridOneDimConstrain o1, GridOneDimConstrain o2)
		{
			double o1val = o1.getEnlargedWeight();
			double o2val = o2.getEnlargedWeight();
			return (o1val == o2val);
		}
		
		
		private static bool eqReducedWeight(GridOneDimConstrain o1, GridOneDimConstrain o2)
		{
			double o1val = o1.getReducedWeight();
			double o2val = o2.getReducedWeight();
			return (o1val == o2val);
		}
		
		
		private static bool eqFirstCell(GridOneDimConstrain o1, GridOneDimConstrain o2)
		{
			int o1val = o1.getFirstCell();
			int o2val = o2.getFirstCell();
			return (o1val == o2val);
		}
		
		
		private static bool eqLastCell(GridOneDimConstrain o1, GridOneDimConstrain o2)
		{
			int o1val = o1.getLastCell();
			int o2val = o2.getLastCell();
			return (o1val == o2val);
		}
		
		
		private static bool eqBeginMargin(GridOneDimConstrain o1, GridOneDimConstrain o2)
		{
			int o1val = o1.getBeginMargin();
			int o2val = o2.getBeginMargin();
			return (o1val == o2val);
		}
		
		
		private static bool eqEndMargin(GridOneDimConstrain o1, GridOneDimConstrain o2)
		{
			int o1val = o1.getEndMargin();
			int o2val = o2.getEndMargin();
			return (o1val == o2val);
		}

		/// <summary>
		/// The text form lists all seven fields in braces, such as {aligment=stretch,
		/// enlargedWeight=..., ..., endMargin=...}.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("aligment=");
			sb.append((System.Object) getAligment());
			sb.append(", ");
			sb.append("enlargedWeight=");
			sb.append(getEnlargedWeight());
			sb.append(", ");
			sb.append("reducedWeight=");
			sb.append(getReducedWeight());
			sb.append(", ");
			sb.append("firstCell=");
			sb.append(getFirstCell());
			sb.append(", ");
			sb.append("lastCell=");
			sb.append(getLastCell());
			sb.append(", ");
			sb.append("beginMargin=");
			sb.append(getBeginMargin());
			sb.append(", ");
			sb.append("endMargin=");
			sb.append(getEndMargin());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				
				code ^= aligment.GetHashCode() + 220174519;
				// The weight is converted twice, once directly and once after scaling by
				// -2147483648, and the two results are XORed. This lets weights that differ only
				// in their fraction, such as 0.25 and 0.5, still hash differently.
				code ^= (com.ms.vjsharp.util.Utilities.doubleToInt(enlargedWeight) ^ com.ms.vjsharp.util.Utilities.doubleToInt(enlargedWeight * -2.147483648E+09)) + -1900551974;
				code ^= (com.ms.vjsharp.util.Utilities.doubleToInt(reducedWeight) ^ com.ms.vjsharp.util.Utilities.doubleToInt(reducedWeight * -2.147483648E+09)) + -198951802;
				code ^= firstCell + 896232674;
				code ^= lastCell + 1335659112;
				code ^= beginMargin + -918286233;
				code ^= endMargin + -2111365351;
				
				// A zero result is replaced by TYPE_HASH so the cache test does not mistake it for
				// an empty cache.
				hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}
		
		[javaf(4227077)][javat("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
