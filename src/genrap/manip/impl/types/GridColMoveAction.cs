/*
 * Immutable record of three integers, pos, fromCol and toCol, with no range checks on any of them.
 * create and the set methods each build a new instance, so a value can be shared without copying.
 * Two instances are equal when all three fields match. They are compared in the order pos,
 * fromCol, toCol, and the first mismatch ends the comparison. The hash combines the same fields
 * and is cached.
 */
using System;
namespace genrap.manip.impl.types
{
	using genrap.manip.impl.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using StringBuffer = java.lang.StringBuffer;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridColMoveAction : ImmObject
	{
		private const int TYPE_HASH = 1937189185;
		private int hash;
		private readonly int pos;
		private readonly int fromCol;
		private readonly int toCol;
		/// <summary>
		/// Accepts any values, including negative numbers or a fromCol equal to toCol, since
		/// nothing is validated.
		/// </summary>
		public static GridColMoveAction create(System.Int32 pos, System.Int32 fromCol, System.Int32 toCol)
		{
			return new GridColMoveAction(pos, fromCol, toCol);
		}
		public virtual System.Int32 getPos()
		{
			return pos;
		}
		public virtual System.Int32 getFromCol()
		{
			return fromCol;
		}
		public virtual System.Int32 getToCol()
		{
			return toCol;
		}
		/// <summary>
		/// Changes one field in a new instance; this instance keeps its values.
		/// </summary>
		public virtual GridColMoveAction setPos(System.Int32 pos)
		{
			return new GridColMoveAction(pos, this.fromCol, this.toCol);
		}
		public virtual GridColMoveAction setFromCol(System.Int32 fromCol)
		{
			return new GridColMoveAction(this.pos, fromCol, this.toCol);
		}
		public virtual GridColMoveAction setToCol(System.Int32 toCol)
		{
			return new GridColMoveAction(this.pos, this.fromCol, toCol);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is GridColMoveAction && eq((GridColMoveAction) obj);
		}
		public virtual System.Boolean eq(GridColMoveAction obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return eqPos(this, obj) && eqFromCol(this, obj) && eqToCol(this, obj);
		}
		private static System.Boolean eqPos(GridColMoveAction o1, GridColMoveAction o2)
		{
			System.Int32 v1 = o1.getPos();
			System.Int32 v2 = o2.getPos();
			return v1 == v2;
		}
		private static System.Boolean eqFromCol(GridColMoveAction o1, GridColMoveAction o2)
		{
			System.Int32 v1 = o1.getFromCol();
			System.Int32 v2 = o2.getFromCol();
			return v1 == v2;
		}
		private static System.Boolean eqToCol(GridColMoveAction o1, GridColMoveAction o2)
		{
			System.Int32 v1 = o1.getToCol();
			System.Int32 v2 = o2.getToCol();
			return v1 == v2;
		}
		private GridColMoveAction(System.Int32 pos, System.Int32 fromCol, System.Int32 toCol)
		{
			this.pos = pos;
			this.fromCol = fromCol;
			this.toCol = toCol;
		}
		/// <summary>
		/// Renders the fields in declaration order, for example {pos=2, fromCol=0, toCol=3}.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("fromCol=");
			buf.append(getFromCol());
			buf.append(", ");
			buf.append("toCol=");
			buf.append(getToCol());
			buf.append("}");
			return buf.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				// Each field is XORed in after adding a constant of its own, so the same number in
				// fromCol and in toCol is offset differently before mixing.
				System.Int32 h = TYPE_HASH;
				h ^= pos + 1227385604;
				h ^= fromCol + 1296939558;
				h ^= toCol + -1594789451;
				// Zero is the not-yet-computed marker, hence the TYPE_HASH substitute.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
