/*
 * Holds an immutable set of three values: an inputs record, a set of entity references and an
 * equality-condition option. Instances come only from create, which checks that each value is
 * non-null. Each setter returns a fresh instance with one field replaced and leaves the receiver
 * unchanged, so callers must keep the returned object. Equality compares the three fields through
 * their own eq methods, and the hash is computed once from them and cached.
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
					
					public class UFRelDialogState : schema.runtime.datatypes.ImmObject
					{
						/// <summary>
						/// Seed for the hash, and also the value stored when the mixed result comes
						/// out as zero.
						/// </summary>
						private const int TYPE_HASH = - 1924780351;
						/// <summary>
						/// Lazily cached hash, where 0 means not computed yet; it is not readonly
						/// because GetHashCode fills it on first use.
						/// </summary>
						private int hash;
						private readonly UFRelInputs inputs;
						private readonly genrap.odl.intf.types.expr.EntityRefs entities;
						private readonly EqCondOption eqCond;
						/// <summary>
						/// Private, so every instance passes the null checks in create or in a
						/// setter.
						/// </summary>
						private UFRelDialogState(UFRelInputs inputs, genrap.odl.intf.types.expr.EntityRefs entities, EqCondOption eqCond)
						{
							this.hash = 0;
							this.inputs = inputs;
							this.entities = entities;
							this.eqCond = eqCond;
						}
						public static UFRelDialogState create(UFRelInputs inputs, genrap.odl.intf.types.expr.EntityRefs entities, EqCondOption eqCond)
						{
							schema.runtime.err.SchemaException.ensure(inputs != null);
							schema.runtime.err.SchemaException.ensure(entities != null);
							schema.runtime.err.SchemaException.ensure(eqCond != null);
							return new UFRelDialogState(inputs, entities, eqCond);
						}
						public virtual UFRelInputs getInputs()
						{
							return this.inputs;
						}
						public virtual genrap.odl.intf.types.expr.EntityRefs getEntities()
						{
							return this.entities;
						}
						public virtual EqCondOption getEqCond()
						{
							return this.eqCond;
						}
						public virtual UFRelDialogState setInputs(UFRelInputs inputs)
						{
							schema.runtime.err.SchemaException.ensure(inputs != null);
							return new UFRelDialogState(inputs, this.entities, this.eqCond);
						}
						public virtual UFRelDialogState setEntities(genrap.odl.intf.types.expr.EntityRefs entities)
						{
							schema.runtime.err.SchemaException.ensure(entities != null);
							return new UFRelDialogState(this.inputs, entities, this.eqCond);
						}
						public virtual UFRelDialogState setEqCond(EqCondOption eqCond)
						{
							schema.runtime.err.SchemaException.ensure(eqCond != null);
							return new UFRelDialogState(this.inputs, this.entities, eqCond);
						}
						public override bool Equals(object obj)
						{
							return ((obj is UFRelDialogState) && eq((UFRelDialogState) obj));
						}
						/// <summary>
						/// The reference check short-circuits, then the fields compare in the order
						/// inputs, entities, eqCond, stopping at the first mismatch.
						/// </summary>
						public virtual bool eq(UFRelDialogState obj)
						{
							if (obj == null)
							{
								return false;
							}
							if (this == obj)
							{
								return true;
							}
							return (eqInputs(this, obj) && eqEntities(this, obj) && eqEqCond(this, obj));
						}
						/// <summary>
						/// Treats two nulls as equal, though create and the setters keep every
						/// field non-null.
						/// </summary>
						private static bool eqInputs(UFRelDialogState o1, UFRelDialogState o2)
						{
							UFRelInputs v1 = o1.getInputs();
							UFRelInputs v2 = o2.getInputs();
							return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
						}
						private static bool eqEntities(UFRelDialogState o1, UFRelDialogState o2)
						{
							genrap.odl.intf.types.expr.EntityRefs v1 = o1.getEntities();
							genrap.odl.intf.types.expr.EntityRefs v2 = o2.getEntities();
							return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
						}
						private static bool eqEqCond(UFRelDialogState o1, UFRelDialogState o2)
						{
							EqCondOption v1 = o1.getEqCond();
							EqCondOption v2 = o2.getEqCond();
							return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
						}
						public override string ToString()
						{
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							sb.Append("{");
							sb.Append("inputs=");
							sb.Append((object) this.getInputs());
							sb.Append(", ");
							sb.Append("entities=");
							sb.Append((object) this.getEntities());
							sb.Append(", ");
							sb.Append("eqCond=");
							sb.Append((object) this.getEqCond());
							sb.Append("}");
							return sb.ToString();
						}
						public override int GetHashCode()
						{
							// 0 marks an empty cache, so a zero result is replaced by TYPE_HASH
							// below; otherwise every call would recompute it.
							if (this.hash == 0)
							{
								int h = TYPE_HASH;
								// Each field hash gets its own offset before the XOR so that equal
								// field hashes do not cancel; the additions wrap on overflow in
								// the default unchecked context.
								h ^= this.inputs.GetHashCode() + 1786637113;
								h ^= this.entities.GetHashCode() + 693468433;
								h ^= this.eqCond.GetHashCode() + 1673544510;
								this.hash = 0 != h?h:TYPE_HASH;
							}
							return this.hash;
						}
						/// <summary>
						/// Calls ObjectImpl.clone on this instance, then returns a shallow copy
						/// from base.MemberwiseClone that shares the field references and the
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
