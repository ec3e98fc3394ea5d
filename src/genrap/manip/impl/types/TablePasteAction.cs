/*
 * Immutable value type holding seven fields: an int position, begin and end column indexes, begin
 * and end row indexes, a cross flag and an RSTable reference. Instances come only from create or
 * from the set* methods, and each of these builds a fresh object instead of changing this one, so
 * a value can be shared freely. Equality and hashing cover all seven fields, with the table
 * compared through RSTable.eq. The hash is computed once and then cached.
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
				public class TablePasteAction : schema.runtime.datatypes.ImmObject
				{
					/// <summary>
					/// Seed for GetHashCode. It is also stored as the hash when the mixed result
					/// comes out 0, so that 0 can keep meaning "not yet computed".
					/// </summary>
					private const int TYPE_HASH = 1186984475;
					/// <summary>
					/// Lazily filled hash cache, where 0 means not computed. The cache stays valid
					/// because every other field is readonly, so the hash cannot change after
					/// construction.
					/// </summary>
					private int hash = 0;
					
					private readonly int pos;
					private readonly int ixCB;
					private readonly int ixCE;
					private readonly int ixRB;
					private readonly int ixRE;
					private readonly bool cross;
					private readonly genrap.reportschema.document.RSTable table;
					/// <summary>
					/// Private, so every instance passes through create or a set* method. It stores
					/// the arguments as given and makes no checks of its own.
					/// </summary>
					private TablePasteAction(int pos, int ixCB, int ixCE, int ixRB, int ixRE, bool cross, genrap.reportschema.document.RSTable table) : base()
					{
						this.pos = pos;
						this.ixCB = ixCB;
						this.ixCE = ixCE;
						this.ixRB = ixRB;
						this.ixRE = ixRE;
						this.cross = cross;
						this.table = table;
					}
					
					/// <summary>
					/// Only the table is checked: a null table fails SchemaException.ensure before
					/// construction. The int indexes and the cross flag take any value, including
					/// negative or reversed ranges.
					/// </summary>
					public static TablePasteAction create(int pos, int ixCB, int ixCE, int ixRB, int ixRE, bool cross, genrap.reportschema.document.RSTable table)
					{schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((true));
						schema.runtime.err.SchemaException.ensure((table != null));
						return new TablePasteAction(pos, ixCB, ixCE, ixRB, ixRE, cross, table);
					}
					
					
					
					public virtual int getPos()
					{
						return pos;
					}
					
					public virtual int getIxCB()
					{
						return ixCB;
					}
					
					public virtual int getIxCE()
					{
						return ixCE;
					}
					
					public virtual int getIxRB()
					{
						return ixRB;
					}
					
					public virtual int getIxRE()
					{
						return ixRE;
					}
					
					public virtual bool getCross()
					{
						return cross;
					}
					
					public virtual genrap.reportschema.document.RSTable getTable()
					{
						return table;
					}
					
					
					
					
					
					/// <summary>
					/// Copy-with-change: returns a new instance with only pos replaced. This object
					/// is untouched, and the new one starts with an empty hash cache. The other
					/// set* methods follow the same pattern.
					/// </summary>
					public virtual TablePasteAction setPos(int pos)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TablePasteAction(pos, ixCB, ixCE, ixRB, ixRE, cross, table);
					}
					
					public virtual TablePasteAction setIxCB(int ixCB)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TablePasteAction(pos, ixCB, ixCE, ixRB, ixRE, cross, table);
					}
					
					public virtual TablePasteAction setIxCE(int ixCE)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TablePasteAction(pos, ixCB, ixCE, ixRB, ixRE, cross, table);
					}
					
					public virtual TablePasteAction setIxRB(int ixRB)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TablePasteAction(pos, ixCB, ixCE, ixRB, ixRE, cross, table);
					}
					
					public virtual TablePasteAction setIxRE(int ixRE)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TablePasteAction(pos, ixCB, ixCE, ixRB, ixRE, cross, table);
					}
					
					public virtual TablePasteAction setCross(bool cross)
					{schema.runtime.err.SchemaException.ensure((true));
						return new TablePasteAction(pos, ixCB, ixCE, ixRB, ixRE, cross, table);
					}
					
					/// <summary>
					/// Keeps create's non-null table rule, so no instance built by create or the
					/// setters holds a null table.
					/// </summary>
					public virtual TablePasteAction setTable(genrap.reportschema.document.RSTable table)
					{schema.runtime.err.SchemaException.ensure((table != null));
						return new TablePasteAction(pos, ixCB, ixCE, ixRB, ixRE, cross, table);
					}
					
					
					
					
					
					
					
					
					
					/// <summary>
					/// The is test rejects null and objects of other types, including the other
					/// table action classes, before the typed eq comparison runs.
					/// </summary>
					public override bool Equals(System.Object obj)
					{
						return ((obj is TablePasteAction)) && (eq((TablePasteAction) obj));
					}
					
					/// <summary>
					/// Null gives false and the same reference gives true. Otherwise the fields are
					/// compared in declaration order, stopping at the first mismatch, so the table
					/// comparison runs only when all six scalar fields match.
					/// </summary>
					public virtual bool eq(TablePasteAction obj)
					{
						if (obj == null)
							return false;
						
						if ((System.Object) this == (System.Object) obj)
							return true;
						
						return (eqPos(this, obj) && eqIxCB(this, obj) && eqIxCE(this, obj) && eqIxRB(this, obj) && eqIxRE(this, obj) && eqCross(this, obj) && eqTable(this, obj));
					}
					
					private static bool eqPos(TablePasteAction o1, TablePasteAction o2)
					{
						int f1 = o1.getPos();
						int f2 = o2.getPos();

						return (f1 == f2);
					}
					
					private static bool eqIxCB(TablePasteAction o1, TablePasteAction o2)
					{
						int f1 = o1.getIxCB();
						int f2 = o2.getIxCB();

						return (f1 == f2);
					}
					
					private static bool eqIxCE(TablePasteAction o1, TablePasteAction o2)
					{
						int f1 = o1.getIxCE();
						int f2 = o2.getIxCE();

						return (f1 == f2);
					}
					
					private static bool eqIxRB(TablePasteAction o1, TablePasteAction o2)
					{
						int f1 = o1.getIxRB();
						int f2 = o2.getIxRB();

						return (f1 == f2);
					}
					
					private static bool eqIxRE(TablePasteAction o1, TablePasteAction o2)
					{
						int f1 = o1.getIxRE();
						int f2 = o2.getIxRE();
						
						return (f1 == f2);
					}
					
					private static bool eqCross(TablePasteAction o1, TablePasteAction o2)
					{
						bool f1 = o1.getCross();
						bool f2 = o2.getCross();
						
						return (f1 == f2);
					}
					
					/// <summary>
					/// Compares tables by RSTable.eq, not by reference, so two actions carrying
					/// distinct but equal tables are equal. Two null tables count as equal, and a
					/// null against a non-null table as unequal.
					/// </summary>
					private static bool eqTable(TablePasteAction o1, TablePasteAction o2)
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
					/// Produces a form such as {pos=3, ixCB=0, ixCE=2, ixRB=1, ixRE=4, cross=false,
					/// table=...}, with the table rendered by its own ToString.
					/// </summary>
					public override System.String ToString()
					{
						System.Text.StringBuilder str = new System.Text.StringBuilder();
						str.Append("{");
						str.Append("pos=");
						str.Append(getPos());
						str.Append(", ");
						str.Append("ixCB=");
						str.Append(getIxCB());
						str.Append(", ");
						str.Append("ixCE=");
						str.Append(getIxCE());
						str.Append(", ");
						str.Append("ixRB=");
						str.Append(getIxRB());
						str.Append(", ");
						str.Append("ixRE=");
						str.Append(getIxRE());
						str.Append(", ");
						str.Append("cross=");
						// Spelled out so the flag prints as lowercase true or false rather than
						// the True/False that bool.ToString gives in .NET.
						str.Append(getCross() ? "true" : "false");
						str.Append(", ");
						str.Append("table=");
						str.Append((System.Object) getTable());
						str.Append("}");
						
						return str.ToString();
					}
					
					/// <summary>
					/// Each int field is added to its own fixed constant and XORed into the seed,
					/// and the flag picks one of two constants. Swapping values between two index
					/// fields therefore usually changes the result. The table contributes through
					/// its own GetHashCode, which cannot meet null because construction requires a
					/// table.
					/// </summary>
					public override int GetHashCode()
					{
						if (hash == 0)
						{
							int h = TYPE_HASH;
							h ^= pos + 1227385604;
							h ^= ixCB + -605953250;
							h ^= ixCE + -605953247;
							h ^= ixRB + -605952785;
							h ^= ixRE + -605952782;
							h ^= (cross?-1610357520:1610357519);
							h ^= table.GetHashCode() + -1595176834;
							
							// A mixed value of 0 would look uncomputed and be recalculated on
							// every call, so TYPE_HASH is stored instead.
							hash = (h != 0)?h:TYPE_HASH;
						}
						return hash;
					}
					
					/// <summary>
					/// Public member that calls ObjectImpl.clone on this, then returns the shallow
					/// copy from the base MemberwiseClone. The copy shares the same table reference
					/// and carries the cached hash. The attribute declares
					/// CloneNotSupportedException as a possible exception.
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
