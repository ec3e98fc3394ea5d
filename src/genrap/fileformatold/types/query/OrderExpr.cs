/*
 * Holds one ordering term: a value expression with its text and a flag for ascending or descending
 * order. Instances never change: the setters return new objects, equality compares both fields,
 * and the hash is computed once and cached. A builder fills the two fields in a fixed order.
 * `constructor()` returns a `Constr`, and `asUntyped()` wraps it in a `FieldConstr`. The caller
 * requests field 0 and then field 1 with `nextFieldConstr`, fills each returned sub-constructor,
 * then calls `done()` and then `Constr.dispose()`. `FieldTraverser` reads the fields back by the
 * same indices 0 and 1.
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
				public class OrderExpr: schema.runtime.datatypes.ImmObject
				{
					static public readonly schema.runtime.types.Schema SCHEMA;
					public const string TYPE_NAME = "OrderExpr";
					private const int TYPE_HASH = 1611955779;
					/// <summary>
					/// Zero means the hash has not been computed yet; `GetHashCode` fills this
					/// field on first use and never stores zero.
					/// </summary>
					private int _hash;
					
					private ValueExprWithText expr;
					
					private bool ascending;
					
					/// <summary>
					/// Private, so every instance comes through `create` or a setter, and each of
					/// these rejects a null expression.
					/// </summary>
					private OrderExpr(ValueExprWithText expr, bool ascending)
					{
						_hash = 0;
						this.expr = expr;
						this.ascending = ascending;
					}
					
					static public OrderExpr create(ValueExprWithText expr, bool ascending)
					{
						schema.runtime.err.SchemaException.ensure(expr != null);
						schema.runtime.err.SchemaException.ensure(true);
						return new OrderExpr(expr, ascending);
					}
					
					virtual public ValueExprWithText getExpr()
					{
						return expr;
					}
					
					virtual public bool getAscending()
					{
						return ascending;
					}
					
					/// <summary>
					/// Returns a new instance and leaves this one unchanged, so the cached hash of
					/// this instance stays correct.
					/// </summary>
					virtual public OrderExpr setExpr(ValueExprWithText expr)
					{
						schema.runtime.err.SchemaException.ensure(expr != null);
						return new OrderExpr(expr, ascending);
					}
					
					virtual public OrderExpr setAscending(bool ascending)
					{
						schema.runtime.err.SchemaException.ensure(true);
						return new OrderExpr(expr, ascending);
					}
					
					public  override bool Equals(object obj)
					{
						// The `is` test is false for null and for other types, so `eq` runs only
						// on an `OrderExpr`.
						return ((obj is OrderExpr) && eq((OrderExpr) obj)?1:0) != 0;
					}
					
					virtual public bool eq(OrderExpr obj)
					{
						if (obj == null)
							return false;
						if (this == obj)
							return true;
						return eqExpr(this, obj) && eqAscending(this, obj);
					}
					
					static private bool eqExpr(OrderExpr o1, OrderExpr o2)
					{
						ValueExprWithText a = o1.getExpr();
						ValueExprWithText b = o2.getExpr();
						// Both values are null-checked, although `create` and `setExpr` never
						// allow a null expression here.
						return (a == null?b == null:b != null && a.eq(b));
					}
					
					static private bool eqAscending(OrderExpr o1, OrderExpr o2)
					{
						bool a = o1.getAscending();
						bool b = o2.getAscending();
						return (a == b?1:0) != 0;
					}
					
					override public string ToString()
					{
						var builder = new StringBuilder();
						builder.Append("{");
						builder.Append("expr=");
						builder.Append(getExpr());
						builder.Append(", ");
						builder.Append("ascending=");
						builder.Append(getAscending() ? "true" : "false");
						builder.Append("}");
						return builder.ToString();
					}
					
					public  override int GetHashCode()
					{
						// If the XOR result happens to be 0, `TYPE_HASH` is stored instead, so the
						// zero sentinel cannot force a new computation on every call. The two
						// `ascending` constants give different contributions for true and false.
						if (_hash == 0)
						{
							int o = TYPE_HASH;
							o ^= expr.GetHashCode() + -606070971;
							o ^= (!ascending?-758789001:758789000);
							_hash = (o != 0?o:TYPE_HASH);
						}
						return _hash;
					}
					
					virtual public schema.runtime.accessors.traversers.SchemaTraverser traverser()
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(new OrderExpr.FieldTraverser(this));
					}
					
					static public OrderExpr.Constr constructor()
					{
						return new OrderExpr.Constr();
					}
					
					public class Constr
					{
						/// <summary>
						/// Index of the next field to hand out; `next - 1` is the field whose
						/// sub-constructor may still be open.
						/// </summary>
						private int next;
						
						private bool isDone;
						
						private ValueExprWithText.Constr exprConstrOrNull;
						
						private schema.runtime.accessors.constructors.SimpleConstr ascendingConstrOrNull;
						
						private ValueExprWithText exprVal;
						
						private bool ascendingVal;
						
						public Constr()
						{
							this.next = 0;
							this.isDone = false;
							this.exprConstrOrNull = null;
							this.ascendingConstrOrNull = null;
						}
						
						virtual public schema.runtime.accessors.constructors.UntypedConstr asUntyped()
						{
							return new schema.runtime.accessors.constructors.UntypedConstr(new OrderExpr.Constr.FieldConstr(this));
						}
						
						virtual public OrderExpr dispose()
						{
							// Calling this before `done()` has marked the build complete throws.
							schema.runtime.err.SchemaException.ensure(isDone);
							return OrderExpr.create(this.exprVal, this.ascendingVal);
						}
						
						public class FieldConstr: schema.runtime.accessors.constructors.StructConstr
						{
							private OrderExpr.Constr owner;
							
							private void disposePrevious()
							{
								// Finalizes the field handed out by the previous call. The first
								// `nextFieldConstr` sees -1 and does nothing, the second call
								// finalizes `expr`, and `done()` (with `next` at 2) finalizes
								// `ascending`.
								switch (owner.next - 1)
								{
									case -1:
									{
										break;
									}
									case 0:
									{
										schema.runtime.err.SchemaException.ensure(owner.exprConstrOrNull != null);
										owner.exprVal = owner.exprConstrOrNull.dispose();
										owner.exprConstrOrNull = null;
										break;
									}
									case 1:
									{
										schema.runtime.err.SchemaException.ensure(owner.ascendingConstrOrNull != null);
										// The simple constructor yields an untyped value, which is
										// read here as a bool.
										owner.ascendingVal = owner.ascendingConstrOrNull.dispose().asBool();
										owner.ascendingConstrOrNull = null;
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
										return (owner.exprConstrOrNull = ValueExprWithText.constructor()).asUntyped();
									}
									case 1:
									{
										return new schema.runtime.accessors.constructors.UntypedConstr(owner.ascendingConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create());
									}
									default:
									{
										throw schema.runtime.err.SchemaException.err();
									}
								}
							}
							
							public virtual void skipNextOptField()
							{
								disposePrevious();
								// Neither field is optional, so each call ends in an exception,
								// but only after the previous field has been finalized and `next`
								// has been advanced.
								switch (owner.next++)
								{
									default:
									{
										throw schema.runtime.err.SchemaException.err();
									}
								}
							}
							
							public virtual void skipNextDefField()
							{
								// No field of this type has a default value.
								throw schema.runtime.err.SchemaException.err();
							}
							
							public virtual void done()
							{
								schema.runtime.err.SchemaException.ensure(!owner.isDone);
								// Both fields must have been requested before completion.
								// `disposePrevious` then finalizes the second field.
								schema.runtime.err.SchemaException.ensure(owner.next == 2);
								disposePrevious();
								owner.isDone = true;
							}
							
							public FieldConstr(OrderExpr.Constr owner)
							{
								this.owner = owner;
							}
						}
					}
					
					public class FieldTraverser: schema.runtime.accessors.traversers.StructTraverser
					{
						private OrderExpr owner;
						
						/// <summary>
						/// Indices match the order used by `nextFieldConstr`: 0 for the expression,
						/// 1 for the flag, which is wrapped as a simple bool value.
						/// </summary>
						public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
						{
							switch (fieldIndex)
							{
								case 0:
								{
									return owner.getExpr().traverser();
								}
								case 1:
								{
									return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(owner.getAscending()));
								}
								default:
								{
									throw schema.runtime.err.SchemaException.err();
								}
							}
						}
						
						public virtual bool isDefault(int fieldIndex)
						{
							// No field has a default, so every index reports false.
							return false;
						}
						
						public FieldTraverser(OrderExpr owner)
						{
							this.owner = owner;
						}
					}
				}
			}
		}
	}
}
