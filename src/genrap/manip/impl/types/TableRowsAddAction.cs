/*
 * Immutable value of three ints (a position, a begin row index and a row count) plus a flag named
 * isInsertedUnder. Values are built by create and changed only through set* methods that return
 * new instances. eq, Equals and GetHashCode all use the same four fields, so equal instances hash
 * equally. No range checks are applied, so a zero or negative rowCount is accepted.
 */
#pragma warning disable 108
#pragma warning disable 162
namespace genrap
{
	using System;
	
	namespace manip
	{
		
		namespace impl
		{
			
			namespace types
			{
				
				[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
				public class TableRowsAddAction : schema.runtime.datatypes.ImmObject
				{
					/// <summary>
					/// Hash seed, and also the value stored when mixing yields 0, so that 0 stays
					/// reserved for "not computed".
					/// </summary>
					private const int TYPE_HASH = 1984468816;
					private int hash = 0;
					
					private readonly int pos;
					private readonly int ixRB;
					private readonly int rowCount;
					private readonly bool isInsertedUnder;
					/// <summary>
					/// Reached only from create and the set* methods, and stores the values
					/// unchecked.
					/// </summary>
					private TableRowsAddAction(int pos, int ixRB, int rowCount, bool isInsertedUnder) : base()
					{
						this.pos = pos;
						this.ixRB = ixRB;
						this.rowCount = rowCount;
						this.isInsertedUnder = isInsertedUnder;
					}
					
					/// <summary>
					/// All four arguments are accepted as given. Unlike the classes holding a
					/// table, there is no reference argument to null-check.
					/// </summary>
					public static TableRowsAddAction create(int pos, int ixRB, int rowCount, bool isInsertedUnder)
					{schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						return new TableRowsAddAction(pos, ixRB, rowCount, isInsertedUnder);
					}
					
					
					
					public virtual int getPos()
					{
						return pos;
					}
					
					public virtual int getIxRB()
					{
						return ixRB;
					}
					
					public virtual int getRowCount()
					{
						return rowCount;
					}
					
					public virtual bool getIsInsertedUnder()
					{
						return isInsertedUnder;
					}
					
					
					
					
					
					
					/// <summary>
					/// Each set* method rebuilds the whole value with one field swapped, leaving
					/// this instance and its cached hash as they were.
					/// </summary>
					public virtual TableRowsAddAction setPos(int pos)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TableRowsAddAction(pos, ixRB, rowCount, isInsertedUnder);
					}
					
					public virtual TableRowsAddAction setIxRB(int ixRB)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TableRowsAddAction(pos, ixRB, rowCount, isInsertedUnder);
					}
					
					public virtual TableRowsAddAction setRowCount(int rowCount)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TableRowsAddAction(pos, ixRB, rowCount, isInsertedUnder);
					}
					
					public virtual TableRowsAddAction setIsInsertedUnder(bool isInsertedUnder)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TableRowsAddAction(pos, ixRB, rowCount, isInsertedUnder);
					}
					
					
					
					
					
					
					
					
					
					/// <summary>
					/// Rejects null and any object that is not a TableRowsAddAction through the is
					/// test before delegating to eq.
					/// </summary>
					public override bool Equals(System.Object obj)
					{
						return ((obj is TableRowsAddAction)) && (eq((TableRowsAddAction) obj));
					}
					
					/// <summary>
					/// Null gives false and identity gives true. Otherwise it compares pos, ixRB,
					/// rowCount and isInsertedUnder in that order and stops at the first
					/// difference.
					/// </summary>
					public virtual bool eq(TableRowsAddAction obj)
					{
						if (obj == null)
							return false;
						
						if ((System.Object) this == (System.Object) obj)
							return true;
						
						return (eqPos(this, obj) && eqIxRB(this, obj) && eqRowCount(this, obj) && eqIsInsertedUnder(this, obj));
					}
					
					private static bool eqPos(TableRowsAddAction o1, TableRowsAddAction o2)
					{
						int f1 = o1.getPos();
						int f2 = o2.getPos();

						return (f1 == f2);
					}
					
					private static bool eqIxRB(TableRowsAddAction o1, TableRowsAddAction o2)
					{
						int f1 = o1.getIxRB();
						int f2 = o2.getIxRB();

						return (f1 == f2);
					}
					
					private static bool eqRowCount(TableRowsAddAction o1, TableRowsAddAction o2)
					{
						int f1 = o1.getRowCount();
						int f2 = o2.getRowCount();

						return (f1 == f2);
					}
					
					private static bool eqIsInsertedUnder(TableRowsAddAction o1, TableRowsAddAction o2)
					{
						bool f1 = o1.getIsInsertedUnder();
						bool f2 = o2.getIsInsertedUnder();
						
						return (f1 == f2);
					}
					
					/// <summary>
					/// Example output: {pos=0, ixRB=3, rowCount=2, isInsertedUnder=true}. The flag
					/// is spelled out so it stays lowercase.
					/// </summary>
					public override System.String ToString()
					{
						System.Text.StringBuilder str = new System.Text.StringBuilder();
						str.Append("{");
						str.Append("pos=");
						str.Append(getPos());
						str.Append(", ");
						str.Append("ixRB=");
						str.Append(getIxRB());
						str.Append(", ");
						str.Append("rowCount=");
						str.Append(getRowCount());
						str.Append(", ");
						str.Append("isInsertedUnder=");
						str.Append(getIsInsertedUnder() ? "true" : "false");
						str.Append("}");
						
						return str.ToString();
					}
					
					/// <summary>
					/// Each int is offset by a fixed constant and XORed into TYPE_HASH. The flag
					/// contributes one of two fixed constants, so true and false give different
					/// hashes for otherwise equal values. Computed once, since all inputs are
					/// readonly.
					/// </summary>
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							int h = TYPE_HASH;
							h ^= pos + 1227385604;
							h ^= ixRB + -605952785;
							h ^= rowCount + -1481640795;
							h ^= (isInsertedUnder?1959543878:-1959543879);
							
							// Keeps 0 reserved for the not-computed state, so a zero mix is not
							// recalculated on each call.
							hash = (h != 0)?h:TYPE_HASH;
						}
						return hash;
					}
					
					/// <summary>
					/// Runs ObjectImpl.clone on this, then returns a shallow base copy carrying the
					/// same field values and cached hash.
					/// </summary>
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                    [com.ms.vjsharp.cor.JavaFlags(4227077)]
                    public virtual System.Object MemberwiseClone()
					{
						com.ms.vjsharp.lang.ObjectImpl.clone(this);

						return base.MemberwiseClone();
					}
					
				}
			}
		}
	}
}
