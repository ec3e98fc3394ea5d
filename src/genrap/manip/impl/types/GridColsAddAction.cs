/*
 * Immutable record of three integers, pos, ixCB and colCount, plus the flag isInsertedAfter, none
 * of them validated. create and the set methods each return a new instance instead of mutating, so
 * instances can be shared freely. Equality compares the four fields in declaration order and stops
 * at the first mismatch. GetHashCode folds all four into an int that is cached in the hash field.
 */
using System;
namespace genrap.manip.impl.types
{
	using genrap.manip.impl.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using StringBuffer = java.lang.StringBuffer;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridColsAddAction : ImmObject
	{
		private const int TYPE_HASH = - 1890148674;
		private int hash;
		private readonly int pos;
		private readonly int ixCB;
		private readonly int colCount;
		/// <summary>
		/// This flag is only stored, compared, printed and hashed here; its meaning is set by the
		/// code that reads getIsInsertedAfter.
		/// </summary>
		private readonly bool isInsertedAfter;
		public static GridColsAddAction create(int pos, int ixCB, int colCount, bool isInsertedAfter)
		{
			return new GridColsAddAction(pos, ixCB, colCount, isInsertedAfter);
		}
		public virtual int getPos()
		{
			return pos;
		}
		public virtual int getIxCB()
		{
			return ixCB;
		}
		public virtual int getColCount()
		{
			return colCount;
		}
		public virtual bool getIsInsertedAfter()
		{
			return isInsertedAfter;
		}
		/// <summary>
		/// Each set method copies the other three fields into a new instance; hash starts at zero
		/// there and is recomputed on demand.
		/// </summary>
		public virtual GridColsAddAction setPos(System.Int32 pos)
		{
			return new GridColsAddAction(pos, this.ixCB, this.colCount, this.isInsertedAfter);
		}
		public virtual GridColsAddAction setIxCB(System.Int32 ixCB)
		{
			return new GridColsAddAction(this.pos, ixCB, this.colCount, this.isInsertedAfter);
		}
		public virtual GridColsAddAction setColCount(System.Int32 colCount)
		{
			return new GridColsAddAction(this.pos, this.ixCB, colCount, this.isInsertedAfter);
		}
		public virtual GridColsAddAction setIsInsertedAfter(System.Boolean isInsertedAfter)
		{
			return new GridColsAddAction(this.pos, this.ixCB, this.colCount, isInsertedAfter);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is GridColsAddAction && eq((GridColsAddAction) obj);
		}
		public virtual System.Boolean eq(GridColsAddAction obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Reference-equal arguments return true before any field is read; a null argument
			// returns false.
			return eqPos(this, obj) && eqIxCB(this, obj) && eqColCount(this, obj) && eqIsInsertedAfter(this, obj);
		}
		private static System.Boolean eqPos(GridColsAddAction o1, GridColsAddAction o2)
		{
			System.Int32 v1 = o1.getPos();
			System.Int32 v2 = o2.getPos();
			return v1 == v2;
		}
		private static System.Boolean eqIxCB(GridColsAddAction o1, GridColsAddAction o2)
		{
			System.Int32 v1 = o1.getIxCB();
			System.Int32 v2 = o2.getIxCB();
			return v1 == v2;
		}
		private static System.Boolean eqColCount(GridColsAddAction o1, GridColsAddAction o2)
		{
			System.Int32 v1 = o1.getColCount();
			System.Int32 v2 = o2.getColCount();
			return v1 == v2;
		}
		private static System.Boolean eqIsInsertedAfter(GridColsAddAction o1, GridColsAddAction o2)
		{
			System.Boolean v1 = o1.getIsInsertedAfter();
			System.Boolean v2 = o2.getIsInsertedAfter();
			return v1 == v2;
		}
		private GridColsAddAction(System.Int32 pos, System.Int32 ixCB, System.Int32 colCount, System.Boolean isInsertedAfter)
		{
			this.pos = pos;
			this.ixCB = ixCB;
			this.colCount = colCount;
			this.isInsertedAfter = isInsertedAfter;
		}
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pos=");
			buf.append(getPos());
			buf.append(", ");
			buf.append("ixCB=");
			buf.append(getIxCB());
			buf.append(", ");
			buf.append("colCount=");
			buf.append(getColCount());
			buf.append(", ");
			buf.append("isInsertedAfter=");
			// StringBuffer.append renders the flag as true or false, giving for example {pos=0,
			// ixCB=2, colCount=1, isInsertedAfter=true}.
			buf.append(getIsInsertedAfter());
			buf.append("}");
			return buf.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				// pos uses the same offset constant as in GridColMoveAction and GridColsCutAction,
				// and ixCB and colCount share theirs with GridColsCutAction.
				h ^= pos + 1227385604;
				h ^= ixCB + - 605953250;
				h ^= colCount + 2126054591;
				// The two constants for the flag are bitwise complements, ~(-1940850507) =
				// 1940850506, so the hash for false is the bitwise complement of the hash for true
				// when the other fields are equal.
				h ^= !isInsertedAfter?- 1940850507:1940850506;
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
