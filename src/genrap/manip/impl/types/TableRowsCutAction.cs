/*
 * Immutable value holding a position, begin and end row indexes and an RSTable reference. create
 * and setTable both require a non-null table, and every set* method returns a new instance rather
 * than altering the current one. eq compares the three ints and then the table through RSTable.eq.
 * GetHashCode mixes the same four fields once and caches the result. TableRowsColsCutActionArray
 * stores values of this type as its elements.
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
				public class TableRowsCutAction : schema.runtime.datatypes.ImmObject
				{
					/// <summary>
					/// Hash seed, also stored if mixing yields 0.
					/// </summary>
					private const int TYPE_HASH = -752278479;
					/// <summary>
					/// Hash cache, filled on the first GetHashCode call. It stays valid because all
					/// other fields are readonly.
					/// </summary>
					private int hash = 0;
					
					private readonly int pos;
					private readonly int ixRB;
					private readonly int ixRE;
					private readonly genrap.reportschema.document.RSTable table;
					/// <summary>
					/// Private: only create and the set* methods reach it, and they carry the table
					/// check.
					/// </summary>
					private TableRowsCutAction(int pos, int ixRB, int ixRE, genrap.reportschema.document.RSTable table) : base()
					{
						this.pos = pos;
						this.ixRB = ixRB;
						this.ixRE = ixRE;
						this.table = table;
					}
					
					/// <summary>
					/// The row indexes are not range-checked, so ixRB may exceed ixRE. Only a null
					/// table is refused.
					/// </summary>
					public static TableRowsCutAction create(int pos, int ixRB, int ixRE, genrap.reportschema.document.RSTable table)
					{schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((table != null));
						return new TableRowsCutAction(pos, ixRB, ixRE, table);
					}
					
					
					
					public virtual int getPos()
					{
						return pos;
					}
					
					public virtual int getIxRB()
					{
						return ixRB;
					}
					
					public virtual int getIxRE()
					{
						return ixRE;
					}
					
					public virtual genrap.reportschema.document.RSTable getTable()
					{
						return table;
					}
					
					
					
					
					
					/// <summary>
					/// Returns a copy with pos changed. The table and indexes are carried across,
					/// the table by reference. The other int setters work the same way.
					/// </summary>
					public virtual TableRowsCutAction setPos(int pos)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TableRowsCutAction(pos, ixRB, ixRE, table);
					}
					
					public virtual TableRowsCutAction setIxRB(int ixRB)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TableRowsCutAction(pos, ixRB, ixRE, table);
					}
					
					public virtual TableRowsCutAction setIxRE(int ixRE)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TableRowsCutAction(pos, ixRB, ixRE, table);
					}
					
					/// <summary>
					/// Same null rule as create, so an instance built by these methods always holds
					/// a table.
					/// </summary>
					public virtual TableRowsCutAction setTable(genrap.reportschema.document.RSTable table)
					{schema.runtime.err.SchemaException.ensure((table != null));
						return new TableRowsCutAction(pos, ixRB, ixRE, table);
					}
					
					
					
					
					
					
					
					
					
					public override bool Equals(System.Object obj)
					{
						return ((obj is TableRowsCutAction)) && (eq((TableRowsCutAction) obj));
					}
					
					/// <summary>
					/// Short-circuits on null and identity, then compares pos, ixRB and ixRE, and
					/// finally the table.
					/// </summary>
					public virtual bool eq(TableRowsCutAction obj)
					{
						if (obj == null)
							return false;
						
						if ((System.Object) this == (System.Object) obj)
							return true;
						
						return (eqPos(this, obj) && eqIxRB(this, obj) && eqIxRE(this, obj) && eqTable(this, obj));
					}
					
					private static bool eqPos(TableRowsCutAction o1, TableRowsCutAction o2)
					{
						int f1 = o1.getPos();
						int f2 = o2.getPos();

						return (f1 == f2);
					}
					
					private static bool eqIxRB(TableRowsCutAction o1, TableRowsCutAction o2)
					{
						int f1 = o1.getIxRB();
						int f2 = o2.getIxRB();

						return (f1 == f2);
					}
					
					private static bool eqIxRE(TableRowsCutAction o1, TableRowsCutAction o2)
					{
						int f1 = o1.getIxRE();
						int f2 = o2.getIxRE();
						
						return (f1 == f2);
					}
					
					/// <summary>
					/// Table equality means RSTable.eq, not the same object. Both null counts as
					/// equal, and one null as unequal.
					/// </summary>
					private static bool eqTable(TableRowsCutAction o1, TableRowsCutAction o2)
					{
						genrap.reportschema.document.RSTable f1 = o1.getTable();
						genrap.reportschema.document.RSTable f2 = o2.getTable();
						
						if (f1 == null)
						{
							if (f2 != null)
							{return false;}
						}
						else if (f2 == null || !f1.eq(f2))
						{return false;}
						
						return true;
					}
					
					/// <summary>
					/// Example: {pos=1, ixRB=2, ixRE=4, table=...}, with the table's own ToString
					/// in place of the dots.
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
						str.Append("ixRE=");
						str.Append(getIxRE());
						str.Append(", ");
						str.Append("table=");
						str.Append((System.Object) getTable());
						str.Append("}");
						
						return str.ToString();
					}
					
					/// <summary>
					/// XORs each field, offset by its own constant, into TYPE_HASH. The table
					/// enters through its own GetHashCode, which cannot meet null because
					/// construction requires a table.
					/// </summary>
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							int h = TYPE_HASH;
							h ^= pos + 1227385604;
							h ^= ixRB + -605952785;
							h ^= ixRE + -605952782;
							h ^= table.GetHashCode() + -1595176834;
							
							// A zero result is swapped for TYPE_HASH so the cache check above does
							// not recompute on every call.
							hash = (h != 0)?h:TYPE_HASH;
						}
						return hash;
					}
					
					/// <summary>
					/// ObjectImpl.clone runs first, then base.MemberwiseClone returns a shallow
					/// copy sharing the table reference and the cached hash.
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
