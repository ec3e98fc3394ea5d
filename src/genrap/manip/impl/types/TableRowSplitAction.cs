/*
 * Immutable pair of ints, a position and a row, with copy-on-change setters, field-by-field
 * equality and a cached hash. Neither value is range-checked.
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
				public class TableRowSplitAction : schema.runtime.datatypes.ImmObject
				{
					private const int TYPE_HASH = -2010678524;
					/// <summary>
					/// Hash cache, where 0 means not yet computed. A computed 0 is replaced by
					/// TYPE_HASH, so the cache still takes hold.
					/// </summary>
					private int hash = 0;
					
					private readonly int pos;
					private readonly int row;
					private TableRowSplitAction(int pos, int row) : base()
					{
						this.pos = pos;
						this.row = row;
					}
					
					/// <summary>
					/// Accepts any pair of ints, negative ones included.
					/// </summary>
					public static TableRowSplitAction create(int pos, int row)
					{schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						return new TableRowSplitAction(pos, row);
					}
					
					
					
					public virtual int getPos()
					{
						return pos;
					}
					
					public virtual int getRow()
					{
						return row;
					}
					
					
					
					
					
					/// <summary>
					/// Returns a new instance with pos replaced and row kept, and leaves the
					/// receiver as it was. setRow mirrors this for row.
					/// </summary>
					public virtual TableRowSplitAction setPos(int pos)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TableRowSplitAction(pos, row);
					}
					
					public virtual TableRowSplitAction setRow(int row)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TableRowSplitAction(pos, row);
					}
					
					
					
					
					
					
					
					
					
					public override bool Equals(System.Object obj)
					{
						return ((obj is TableRowSplitAction)) && (eq((TableRowSplitAction) obj));
					}
					
					/// <summary>
					/// Null is unequal and the same reference is equal. Otherwise pos, then row,
					/// must match.
					/// </summary>
					public virtual bool eq(TableRowSplitAction obj)
					{
						if (obj == null)
							return false;
						
						if ((System.Object) this == (System.Object) obj)
							return true;
						
						return (eqPos(this, obj) && eqRow(this, obj));
					}
					
					private static bool eqPos(TableRowSplitAction o1, TableRowSplitAction o2)
					{
						int f1 = o1.getPos();
						int f2 = o2.getPos();

						return (f1 == f2);
					}
					
					private static bool eqRow(TableRowSplitAction o1, TableRowSplitAction o2)
					{
						int f1 = o1.getRow();
						int f2 = o2.getRow();

						return (f1 == f2);
					}
					
					/// <summary>
					/// Renders as, for example, {pos=2, row=5}.
					/// </summary>
					public override System.String ToString()
					{
						System.Text.StringBuilder str = new System.Text.StringBuilder();
						str.Append("{");
						str.Append("pos=");
						str.Append(getPos());
						str.Append(", ");
						str.Append("row=");
						str.Append(getRow());
						str.Append("}");
						
						return str.ToString();
					}
					
					/// <summary>
					/// pos and row are each offset by their own constant before being XORed into
					/// TYPE_HASH. Because the offsets differ, pos=1,row=2 and pos=2,row=1 normally
					/// hash differently. The result is computed once and reused, since both inputs
					/// are readonly.
					/// </summary>
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							int h = TYPE_HASH;
							h ^= pos + 1227385604;
							h ^= row + 1227387530;
							
							hash = (h != 0)?h:TYPE_HASH;
						}
						return hash;
					}
					
					/// <summary>
					/// Calls ObjectImpl.clone, then returns the base shallow copy, which also
					/// carries the cached hash.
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
