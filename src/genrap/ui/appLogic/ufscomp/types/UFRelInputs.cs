/*
 * Holds six immutable values: from and to entity references, a name and a backward name given as
 * string inputs, a connectivity value and a set of equality conditions. Instances come only from
 * create, which requires all six values to be non-null. Each setter returns a new instance that
 * copies five fields and replaces one. Equality walks the six fields in declaration order through
 * their eq methods, and the hash mixes all six field hashes once and caches the result.
 */
namespace genrap
{
	namespace ui
	{
		namespace appLogic
		{
			namespace ufscomp
			{
				namespace types
				{
					
					public class UFRelInputs : schema.runtime.datatypes.ImmObject
					{
						/// <summary>
						/// Starting value of the hash and the fallback stored when the mixed result
						/// is zero, which keeps zero free to mean not yet computed.
						/// </summary>
						private const int TYPE_HASH = - 1984161711;
						/// <summary>
						/// Cached hash, 0 until GetHashCode first runs; it is the only field that
						/// changes after construction.
						/// </summary>
						private int hash;
						private readonly genrap.odl.intf.types.expr.EntityRef fromEnt;
						private readonly genrap.odl.intf.types.expr.EntityRef toEnt;
						private readonly genrap.ui.appLogic.dialog.types.StringInput name;
						private readonly genrap.ui.appLogic.dialog.types.StringInput nameBackwards;
						private readonly Connectivity connectivity;
						private readonly genrap.odl.intf.types.expr.EqConds conditions;
						/// <summary>
						/// Private, so callers go through create and cannot skip its non-null
						/// checks; the setters reuse it after checking only the value they replace.
						/// </summary>
						private UFRelInputs(genrap.odl.intf.types.expr.EntityRef fromEnt, genrap.odl.intf.types.expr.EntityRef toEnt, genrap.ui.appLogic.dialog.types.StringInput name, genrap.ui.appLogic.dialog.types.StringInput nameBackwards, Connectivity connectivity, genrap.odl.intf.types.expr.EqConds conditions)
						{
							this.hash = 0;
							this.fromEnt = fromEnt;
							this.toEnt = toEnt;
							this.name = name;
							this.nameBackwards = nameBackwards;
							this.connectivity = connectivity;
							this.conditions = conditions;
						}
						/// <summary>
						/// Checks each argument in order with SchemaException.ensure before
						/// building the instance, so a null fromEnt is reported before toEnt is
						/// examined.
						/// </summary>
						public static UFRelInputs create(genrap.odl.intf.types.expr.EntityRef fromEnt, genrap.odl.intf.types.expr.EntityRef toEnt, genrap.ui.appLogic.dialog.types.StringInput name, genrap.ui.appLogic.dialog.types.StringInput nameBackwards, Connectivity connectivity, genrap.odl.intf.types.expr.EqConds conditions)
						{
							schema.runtime.err.SchemaException.ensure(fromEnt != null);
							schema.runtime.err.SchemaException.ensure(toEnt != null);
							schema.runtime.err.SchemaException.ensure(name != null);
							schema.runtime.err.SchemaException.ensure(nameBackwards != null);
							schema.runtime.err.SchemaException.ensure(connectivity != null);
							schema.runtime.err.SchemaException.ensure(conditions != null);
							return new UFRelInputs(fromEnt, toEnt, name, nameBackwards, connectivity, conditions);
						}
						public virtual genrap.odl.intf.types.expr.EntityRef getFromEnt()
						{
							return this.fromEnt;
						}
						public virtual genrap.odl.intf.types.expr.EntityRef getToEnt()
						{
							return this.toEnt;
						}
						public virtual genrap.ui.appLogic.dialog.types.StringInput getName()
						{
							return this.name;
						}
						public virtual genrap.ui.appLogic.dialog.types.StringInput getNameBackwards()
						{
							return this.nameBackwards;
						}
						public virtual Connectivity getConnectivity()
						{
							return this.connectivity;
						}
						public virtual genrap.odl.intf.types.expr.EqConds getConditions()
						{
							return this.conditions;
						}
						/// <summary>
						/// Returns a new instance that shares the other five field references with
						/// this one, and this instance is unchanged. Chaining setters, for example
						/// x.setName(n).setToEnt(t), builds two new objects, and only the last one
						/// holds both changes.
						/// </summary>
						public virtual UFRelInputs setFromEnt(genrap.odl.intf.types.expr.EntityRef fromEnt)
						{
							schema.runtime.err.SchemaException.ensure(fromEnt != null);
							return new UFRelInputs(fromEnt, this.toEnt, this.name, this.nameBackwards, this.connectivity, this.conditions);
						}
						public virtual UFRelInputs setToEnt(genrap.odl.intf.types.expr.EntityRef toEnt)
						{
							schema.runtime.err.SchemaException.ensure(toEnt != null);
							return new UFRelInputs(this.fromEnt, toEnt, this.name, this.nameBackwards, this.connectivity, this.conditions);
						}
						public virtual UFRelInputs setName(genrap.ui.appLogic.dialog.types.StringInput name)
						{
							schema.runtime.err.SchemaException.ensure(name != null);
							return new UFRelInputs(this.fromEnt, this.toEnt, name, this.nameBackwards, this.connectivity, this.conditions);
						}
						public virtual UFRelInputs setNameBackwards(genrap.ui.appLogic.dialog.types.StringInput nameBackwards)
						{
							schema.runtime.err.SchemaException.ensure(nameBackwards != null);
							return new UFRelInputs(this.fromEnt, this.toEnt, this.name, nameBackwards, this.connectivity, this.conditions);
						}
						public virtual UFRelInputs setConnectivity(Connectivity connectivity)
						{
							schema.runtime.err.SchemaException.ensure(connectivity != null);
							return new UFRelInputs(this.fromEnt, this.toEnt, this.name, this.nameBackwards, connectivity, this.conditions);
						}
						public virtual UFRelInputs setConditions(genrap.odl.intf.types.expr.EqConds conditions)
						{
							schema.runtime.err.SchemaException.ensure(conditions != null);
							return new UFRelInputs(this.fromEnt, this.toEnt, this.name, this.nameBackwards, this.connectivity, conditions);
						}
						/// <summary>
						/// Accepts any object that is a UFRelInputs, including subclasses, and
						/// hands it to eq; null and other types give false.
						/// </summary>
						public override bool Equals(object obj)
						{
							return ((obj is UFRelInputs) && eq((UFRelInputs) obj));
						}
						public virtual bool eq(UFRelInputs obj)
						{
							if (obj == null)
							{
								return false;
							}
							if (this == obj)
							{
								return true;
							}
							// && stops at the first differing field, so a mismatch on fromEnt
							// returns false without comparing the later five fields.
							return (eqFromEnt(this, obj) && eqToEnt(this, obj) && eqName(this, obj) && eqNameBackwards(this, obj) && eqConnectivity(this, obj) && eqConditions(this, obj));
						}
						/// <summary>
						/// Each eq helper treats two nulls as equal and null against non-null as
						/// unequal, and only then calls the field's own eq.
						/// </summary>
						private static bool eqFromEnt(UFRelInputs o1, UFRelInputs o2)
						{
							genrap.odl.intf.types.expr.EntityRef v1 = o1.getFromEnt();
							genrap.odl.intf.types.expr.EntityRef v2 = o2.getFromEnt();
							return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
						}
						private static bool eqToEnt(UFRelInputs o1, UFRelInputs o2)
						{
							genrap.odl.intf.types.expr.EntityRef v1 = o1.getToEnt();
							genrap.odl.intf.types.expr.EntityRef v2 = o2.getToEnt();
							return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
						}
						private static bool eqName(UFRelInputs o1, UFRelInputs o2)
						{
							genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getName();
							genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getName();
							return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
						}
						private static bool eqNameBackwards(UFRelInputs o1, UFRelInputs o2)
						{
							genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getNameBackwards();
							genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getNameBackwards();
							return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
						}
						private static bool eqConnectivity(UFRelInputs o1, UFRelInputs o2)
						{
							Connectivity v1 = o1.getConnectivity();
							Connectivity v2 = o2.getConnectivity();
							return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
						}
						private static bool eqConditions(UFRelInputs o1, UFRelInputs o2)
						{
							genrap.odl.intf.types.expr.EqConds v1 = o1.getConditions();
							genrap.odl.intf.types.expr.EqConds v2 = o2.getConditions();
							return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
						}
						/// <summary>
						/// Builds text such as {fromEnt=..., toEnt=..., name=...,
						/// nameBackwards=..., connectivity=..., conditions=...}, with each value
						/// rendered by its own ToString.
						/// </summary>
						public override string ToString()
						{
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							sb.Append("{");
							sb.Append("fromEnt=");
							sb.Append((object) this.getFromEnt());
							sb.Append(", ");
							sb.Append("toEnt=");
							sb.Append((object) this.getToEnt());
							sb.Append(", ");
							sb.Append("name=");
							sb.Append((object) this.getName());
							sb.Append(", ");
							sb.Append("nameBackwards=");
							sb.Append((object) this.getNameBackwards());
							sb.Append(", ");
							sb.Append("connectivity=");
							sb.Append((object) this.getConnectivity());
							sb.Append(", ");
							sb.Append("conditions=");
							sb.Append((object) this.getConditions());
							sb.Append("}");
							return sb.ToString();
						}
						public override int GetHashCode()
						{
							// Computed on the first call only; the cached value stays correct
							// because every input field is readonly, and concurrent first calls
							// store the same number.
							if (this.hash == 0)
							{
								int h = TYPE_HASH;
								// Each field hash is offset by its own constant before the XOR,
								// and the sums wrap on overflow in the default unchecked context.
								// XOR alone ignores order, so these offsets are what make a
								// field's hash count differently depending on which field holds
								// it.
								h ^= this.fromEnt.GetHashCode() + 1296941457;
								h ^= this.toEnt.GetHashCode() + -1594787552;
								h ^= this.name.GetHashCode() + -605825061;
								h ^= this.nameBackwards.GetHashCode() + 1151508309;
								h ^= this.connectivity.GetHashCode() + -804686073;
								h ^= this.conditions.GetHashCode() + 1269651464;
								// For example, if the six XORs leave h at 0, the stored hash
								// becomes -1984161711, so later calls still find a filled cache
								// and skip recomputation.
								this.hash = 0 != h?h:TYPE_HASH;
							}
							return this.hash;
						}
						/// <summary>
						/// Calls ObjectImpl.clone on this instance, then returns the shallow copy
						/// from base.MemberwiseClone, which shares all six field references and the
						/// cached hash.
						/// </summary>
						public virtual object MemberwiseClone()
						{
							{
								com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
								return base.MemberwiseClone();
							}
						}
					}
				}
			}
		}
	}
}
