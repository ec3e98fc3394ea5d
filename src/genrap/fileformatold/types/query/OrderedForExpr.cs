/*
 * Holds a for-expression together with the sort order applied to its results. `SortOrder.EMPTY` is
 * the default sort order. The object is immutable, with value equality and a lazily cached hash.
 * The builder uses the same order-based protocol as other generated records: field 0 (the
 * iterator) is requested through `nextFieldConstr`. Field 1 can be requested as well, or skipped
 * with `skipNextDefField`, which stores the default. After both fields, `done()` and then
 * `Constr.dispose()` produce the instance. The traverser reports whether field 1 holds the
 * default.
 */
using System.Text;

namespace genrap
{
	namespace fileformatold
	{
		namespace types
		{
			namespace query
			{
				public class OrderedForExpr: schema.runtime.datatypes.ImmObject
				{
					static public readonly schema.runtime.types.Schema SCHEMA;
					public const string TYPE_NAME = "OrderedForExpr";
					private const int TYPE_HASH = -1076316847;
					private int _hash;
					
					private ForExpr iter;
					
					private SortOrder sortOrder;
					
					/// <summary>
					/// Shared by `skipNextDefField`, which stores it, and
					/// `FieldTraverser.isDefault`, which compares against it.
					/// </summary>
					static private readonly SortOrder DEFAULT_SORTORDER_VALUE = SortOrder.EMPTY;
					
					private OrderedForExpr(ForExpr iter, SortOrder sortOrder)
					{
						_hash = 0;
						this.iter = iter;
						this.sortOrder = sortOrder;
					}
					
					static public OrderedForExpr create(ForExpr iter, SortOrder sortOrder)
					{
						schema.runtime.err.SchemaException.ensure(iter != null);
						// `create` never substitutes the default; a null sort order is rejected
						// here even though the builder can fill in `EMPTY`.
						schema.runtime.err.SchemaException.ensure(sortOrder != null);
						return new OrderedForExpr(iter, sortOrder);
					}
					
					virtual public ForExpr getIter()
					{
						return iter;
					}
					
					virtual public SortOrder getSortOrder()
					{
						return sortOrder;
					}
					
					virtual public OrderedForExpr setIter(ForExpr iter)
					{
						schema.runtime.err.SchemaException.ensure(iter != null);
						return new OrderedForExpr(iter, sortOrder);
					}
					
					/// <summary>
					/// Returns a new instance, so the receiver and its cached hash are left
					/// unchanged.
					/// </summary>
					virtual public OrderedForExpr setSortOrder(SortOrder sortOrder)
					{
						schema.runtime.err.SchemaException.ensure(sortOrder != null);
						return new OrderedForExpr(iter, sortOrder);
					}
					
					public  override bool Equals(object obj)
					{
						// Non-`OrderedForExpr` objects and null fail the `is` test before `eq` is
						// reached.
						return ((obj is OrderedForExpr) && eq((OrderedForExpr) obj)?1:0) != 0;
					}
					
					virtual public bool eq(OrderedForExpr obj)
					{
						if (obj == null)
							return false;
						if (this == obj)
							return true;
						return eqIter(this, obj) && eqSortOrder(this, obj);
					}
					
					static private bool eqIter(OrderedForExpr o1, OrderedForExpr o2)
					{
						ForExpr a = o1.getIter();
						ForExpr b = o2.getIter();
						return (a == null?b == null:b != null && a.eq(b));
					}
					
					static private bool eqSortOrder(OrderedForExpr o1, OrderedForExpr o2)
					{
						SortOrder a = o1.getSortOrder();
						SortOrder b = o2.getSortOrder();
						// Compares through `SortOrder.eq`, so two separately built sort orders
						// with equal content count as equal.
						return (a == null?b == null:b != null && a.eq(b));
					}
					
					override public string ToString()
					{
						var builder = new StringBuilder();
						builder.Append("{");
						builder.Append("iter=");
						builder.Append(getIter());
						builder.Append(", ");
						builder.Append("sortOrder=");
						builder.Append(getSortOrder());
						builder.Append("}");
						return builder.ToString();
					}
					
					public  override int GetHashCode()
					{
						if (_hash == 0)
						{
							int o = TYPE_HASH;
							o ^= iter.GetHashCode() + -605955992;
							o ^= sortOrder.GetHashCode() + 736946432;
							// A zero XOR result is replaced by `TYPE_HASH`, keeping zero free as
							// the "not yet computed" marker in `_hash`.
							_hash = (o != 0?o:TYPE_HASH);
						}
						return _hash;
					}
					
					virtual public schema.runtime.accessors.traversers.SchemaTraverser traverser()
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(new OrderedForExpr.FieldTraverser(this));
					}
					
					static public OrderedForExpr.Constr constructor()
					{
						return new OrderedForExpr.Constr();
					}
					
					public class Constr
					{
						/// <summary>
						/// Index of the next field to hand out; the field at `next - 1` is the one
						/// `disposePrevious` finalizes.
						/// </summary>
						private int next;
						
						private bool isDone;
						
						private ForExpr.Constr iterConstrOrNull;
						
						private SortOrder.Constr sortOrderConstrOrNull;
						
						private ForExpr iterVal;
						
						private SortOrder sortOrderVal;
						
						public Constr()
						{
							this.next = 0;
							this.isDone = false;
							this.iterConstrOrNull = null;
							this.sortOrderConstrOrNull = null;
						}
						
						virtual public schema.runtime.accessors.constructors.UntypedConstr asUntyped()
						{
							return new schema.runtime.accessors.constructors.UntypedConstr(new OrderedForExpr.Constr.FieldConstr(this));
						}
						
						/// <summary>
						/// Requires `done()` first. Because `done()` demands both fields, `iterVal`
						/// and `sortOrderVal` are both set when `create` checks them.
						/// </summary>
						virtual public OrderedForExpr dispose()
						{
							schema.runtime.err.SchemaException.ensure(isDone);
							return OrderedForExpr.create(this.iterVal, this.sortOrderVal);
						}
						
						public class FieldConstr: schema.runtime.accessors.constructors.StructConstr
						{
							private OrderedForExpr.Constr owner;
							
							private void disposePrevious()
							{
								switch (owner.next - 1)
								{
									case -1:
									{
										break;
									}
									case 0:
									{
										schema.runtime.err.SchemaException.ensure(owner.iterConstrOrNull != null);
										owner.iterVal = owner.iterConstrOrNull.dispose();
										owner.iterConstrOrNull = null;
										break;
									}
									// Unlike field 0, this case tolerates a missing
									// sub-constructor. When field 1 was skipped,
									// `skipNextDefField` has already stored the default, and there
									// is nothing to finalize.
									case 1:
									{
										if (owner.sortOrderConstrOrNull != null)
										{
											owner.sortOrderVal = owner.sortOrderConstrOrNull.dispose();
											owner.sortOrderConstrOrNull = null;
										}
										break;
									}
									default:
									{
										throw schema.runtime.err.SchemaException.err();
									}
								}
							}
							
							public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
							{
								disposePrevious();
								switch (owner.next++)
								{
									case 0:
									{
										// Keeps the sub-constructor so that the next
										// `nextFieldConstr` or `done()` call can finalize it into
										// `iterVal`.
										return (owner.iterConstrOrNull = ForExpr.constructor()).asUntyped();
									}
									case 1:
									{
										return (owner.sortOrderConstrOrNull = SortOrder.constructor()).asUntyped();
									}
									default:
									{
										throw schema.runtime.err.SchemaException.err();
									}
								}
							}
							
							/// <summary>
							/// Neither field is optional, so each call throws after finalizing the
							/// previous field and advancing `next`.
							/// </summary>
							public virtual void skipNextOptField()
							{
								disposePrevious();
								switch (owner.next++)
								{
									default:
									{
										throw schema.runtime.err.SchemaException.err();
									}
								}
							}
							
							/// <summary>
							/// Valid only while `next` is 1, that is, right after the iterator was
							/// requested. The iterator is finalized first, the default sort order
							/// is stored, and `next` moves to 2 so that `done()` accepts the build.
							/// Calling it in any other position throws.
							/// </summary>
							public virtual void skipNextDefField()
							{
								disposePrevious();
								switch (owner.next++)
								{
									case 1:
									{
										owner.sortOrderVal = OrderedForExpr.DEFAULT_SORTORDER_VALUE;
										break;
									}
									default:
									{
										throw schema.runtime.err.SchemaException.err();
									}
								}
							}
							
							public virtual void done()
							{
								schema.runtime.err.SchemaException.ensure(!owner.isDone);
								// `next` is 2 whether field 1 was requested or skipped.
								// `disposePrevious` then finalizes a requested sort order or does
								// nothing for a skipped one.
								schema.runtime.err.SchemaException.ensure(owner.next == 2);
								disposePrevious();
								owner.isDone = true;
							}
							
							public FieldConstr(OrderedForExpr.Constr owner)
							{
								this.owner = owner;
							}
						}
					}
					
					public class FieldTraverser: schema.runtime.accessors.traversers.StructTraverser
					{
						private OrderedForExpr owner;
						
						/// <summary>
						/// Indices follow builder order: 0 for the iterator, 1 for the sort order.
						/// Both are handed off to their own traversers.
						/// </summary>
						public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
						{
							switch (fieldIndex)
							{
								case 0:
								{
									return owner.getIter().traverser();
								}
								case 1:
								{
									return owner.getSortOrder().traverser();
								}
								default:
								{
									throw schema.runtime.err.SchemaException.err();
								}
							}
						}
						
						public virtual bool isDefault(int fieldIndex)
						{
							switch (fieldIndex)
							{
								case 1:
								{
									// Null-safe comparison of the stored sort order with the
									// default, done through `SortOrder.eq`, so a sort order built
									// separately but equal in content also counts as the default.
									return OrderedForExpr.DEFAULT_SORTORDER_VALUE == null?owner.getSortOrder() == null:owner.getSortOrder() != null && OrderedForExpr.DEFAULT_SORTORDER_VALUE.eq(owner.getSortOrder());
								}
								default:
								{
									// Field 0 has no default, so it falls through and reports
									// false, as do unknown indices.
									break;
								}
							}
							return false;
						}
						
						public FieldTraverser(OrderedForExpr owner)
						{
							this.owner = owner;
						}
					}
				}
			}
		}
	}
}
