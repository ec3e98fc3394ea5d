/*
 * Immutable, typed list of TableRowsCutAction built on ObjectArray. Every change (add, put,
 * insert, remove, move, concat) wraps whatever the ObjectArray operation returns in a new instance
 * and leaves this one unchanged. Equality and hashing defer to the underlying array, so the two
 * stay consistent.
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
				public class TableRowsColsCutActionArray : schema.runtime.datatypes.ImmObject
				{
					
					/// <summary>
					/// The shared empty value.
					/// </summary>
					public static readonly TableRowsColsCutActionArray EMPTY = new TableRowsColsCutActionArray();
					
					/// <summary>
					/// Backing store. Element typing is enforced only by this class's add, put and
					/// insert, which accept TableRowsCutAction and refuse null.
					/// </summary>
					private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
					private TableRowsColsCutActionArray(schema.runtime.@internal.datatypes.ObjectArray arr) : base()
					{
						this.arr = arr;
					}
					
					/// <summary>
					/// Starts from ObjectArray.ZERO. EMPTY is one such instance, shared by callers.
					/// </summary>
					public TableRowsColsCutActionArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
					{
						
					}
					
					
					
					
					/// <summary>
					/// Reads obj.arr without a null check, so the argument must be non-null. Equals
					/// screens out null through its is test first.
					/// </summary>
					public virtual bool eq(TableRowsColsCutActionArray obj)
					{
						return arr.Equals(obj.arr);
					}
					
					public override bool Equals(System.Object obj)
					{
						return ((obj is TableRowsColsCutActionArray)) && (eq((TableRowsColsCutActionArray) obj));
					}
					
					public virtual int size()
					{
						return arr.size();
					}
					
					/// <summary>
					/// Requires a non-null element and returns a new wrapper around the result of
					/// ObjectArray.add.
					/// </summary>
					public virtual TableRowsColsCutActionArray add(TableRowsCutAction elem)
					{schema.runtime.err.SchemaException.ensure((elem != null));
						return new TableRowsColsCutActionArray(arr.add((System.Object) elem));
					}
					
					public virtual TableRowsColsCutActionArray put(int i, TableRowsCutAction elem)
					{schema.runtime.err.SchemaException.ensure((elem != null));
						return new TableRowsColsCutActionArray(arr.put(i, (System.Object) elem));
					}
					
					public virtual TableRowsColsCutActionArray insert(int pos, TableRowsCutAction elem)
					{schema.runtime.err.SchemaException.ensure((elem != null));
						return new TableRowsColsCutActionArray(arr.insert(pos, (System.Object) elem));
					}
					
					/// <summary>
					/// remove and move apply no checks here, so index handling is left to
					/// ObjectArray.
					/// </summary>
					public virtual TableRowsColsCutActionArray remove(int index)
					{
						return new TableRowsColsCutActionArray(arr.remove(index));
					}
					
					public virtual TableRowsColsCutActionArray move(int oldpos, int newpos)
					{
						return new TableRowsColsCutActionArray(arr.move(oldpos, newpos));
					}
					
					/// <summary>
					/// Folds obj into this one element at a time through add, creating a new
					/// wrapper per element. For example, sizes 2 and 3 mean three add calls. With
					/// an empty obj, the same instance comes back.
					/// </summary>
					public virtual TableRowsColsCutActionArray concat(TableRowsColsCutActionArray obj)
					{
						TableRowsColsCutActionArray x = this;
						for (int i = 0; i < obj.size(); i++)
							x = x.add(obj.get(i));
						
						return x;
					}
					
					/// <summary>
					/// The cast holds for elements stored through add, put and insert, the only
					/// typed ways in.
					/// </summary>
					public virtual TableRowsCutAction get(int ix)
					{
						return ((TableRowsCutAction) arr.get(ix));
					}
					
					public virtual int find(TableRowsCutAction elem)
					{
						return arr.find(elem);
					}
					
					/// <summary>
					/// Commas go only between elements: two elements give [a, b], and none gives
					/// [].
					/// </summary>
					public override System.String ToString()
					{
						System.Text.StringBuilder x = new System.Text.StringBuilder();
						x.Append("[");
						for (int i = 0; i < size(); i++)
						{
							x.Append((System.Object) get(i));
							if (i < size() - 1)
								x.Append(", ");
						}
						x.Append("]");
						return x.ToString();
					}
					
					/// <summary>
					/// Matches eq, which also relies on the underlying array.
					/// </summary>
					public override int GetHashCode()
					{
						return arr.GetHashCode();
					}
					
					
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
