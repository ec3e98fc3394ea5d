/*
 * Immutable value that is either an attr holding an AttrRef or an expr holding a ValueExpr, stored
 * as an integer tag plus an untyped value slot. The two create factories set the tag, the is
 * methods test it, and the as methods check the tag and then cast the value back. Equality
 * compares tag and value, and the hash is computed once and then cached.
 */
namespace genrap.manip.impl.types{

/** <pre>
 * import  genrap.odl.intf.types.expr.*
 * value class EntityFieldAttrOrExpr :
 *           attr (expr.AttrRef)
 *           expr (expr.ValueExpr)
 * </pre>
 */
public class EntityFieldAttrOrExpr : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 68546016;
    private const int V_ATTR = 0;
    private const int V_EXPR = 1;
    private int hash;



    private readonly int variant;
    /// <summary>
    /// Never null: the only constructor rejects a null value, so both cases always carry one.
    /// </summary>
    private readonly object value;

    private EntityFieldAttrOrExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static EntityFieldAttrOrExpr createAttr(genrap.odl.intf.types.expr.AttrRef value) {
      return new EntityFieldAttrOrExpr(EntityFieldAttrOrExpr.V_ATTR, value);
    }
    public static EntityFieldAttrOrExpr createExpr(genrap.odl.intf.types.expr.ValueExpr value) {
      return new EntityFieldAttrOrExpr(EntityFieldAttrOrExpr.V_EXPR, value);
    }



    public virtual bool isAttr() {
      return variant == V_ATTR;
    }

    /// <summary>
    /// Throws through SchemaException.ensure for an expr, so test isAttr first; asExpr below works
    /// the same way for an attr.
    /// </summary>
    public virtual genrap.odl.intf.types.expr.AttrRef asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (genrap.odl.intf.types.expr.AttrRef)value;
    }

    public virtual bool isExpr() {
      return variant == V_EXPR;
    }

    public virtual genrap.odl.intf.types.expr.ValueExpr asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (genrap.odl.intf.types.expr.ValueExpr)value;
    }


    /// <summary>
    /// Does nothing for either case and throws only for a tag other than V_ATTR or V_EXPR.
    /// </summary>
    public virtual void match() {
      if(isAttr()) {
        ;
      } else {
      if(isExpr()) {
        ;
      } else { throw ocean.common.Err.errM(this);
      }
      }
    }



    public virtual void matchUnpack() {
      if(isAttr()) {
        asAttr();
      } else {
      if(isExpr()) {
        asExpr();
      } else { throw ocean.common.Err.errM(this);
      }
      }
    }




    public override string ToString() {
      if(isAttr()) {
        return new java.lang.StringBuffer().append("attr(").append(asAttr()).append(")").ToString();
      } else {
      if(isExpr()) {
        return new java.lang.StringBuffer().append("expr(").append(asExpr()).append(")").ToString();
      } else { throw schema.runtime.err.SchemaException.err();
      }
      }
    }


    public virtual bool eq(EntityFieldAttrOrExpr obj) {
      if(obj == null) {
        return false;
      }
      if (this == obj) {
        return true; // (speed-up comparison)
      }
      // Needs the same tag and values that are equal by the value's Equals; an attr never equals
      // an expr because the tags differ.
      return variant == obj.variant && object.Equals(value, obj.value);
    }

    public override bool Equals(object obj) {
      return obj is EntityFieldAttrOrExpr && eq((EntityFieldAttrOrExpr)obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The tag seeds the hash: attr gives 0*(0-79)+1601 = 1601, and expr gives 1*(1-79)+1601 =
        // 1523, which is then XORed with the value's hash.
        int h = variant*(variant-79)+1601;
        if (value != null) {
          h ^= value.GetHashCode();
        } else {
          h ^= TYPE_HASH; // (mix something)
        }
        hash = h != 0 ? h : TYPE_HASH; // (avoid computing as 0)
      }
      return hash;
    }
}
}
