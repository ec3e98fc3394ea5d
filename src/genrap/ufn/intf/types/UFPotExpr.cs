/*
 * Describes one immutable expression candidate: an entity reference, a value expression and its
 * data type, which are all required, plus an optional name and an optional attribute reference.
 * create and the setX copy methods enforce the required fields with SchemaException.ensure and let
 * the two optional ones be null. Equality compares the five fields in order through null-aware
 * helpers, comparing the name by string content, and the hash mixes all five once and caches it.
 */
namespace genrap.ufn.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFPotExpr : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -299145703;
		
		/// <summary>
		/// Cached hash, where zero means not yet computed; each setter's new instance starts again
		/// at zero.
		/// </summary>
		private int hash;
		
		private readonly genrap.odl.intf.types.expr.EntityRef entity;
		
		private readonly genrap.odl.intf.types.expr.ValueExpr expr;
		
		private readonly genrap.odl.intf.types.datatypes.DataType type;
		
		/// <summary>
		/// Optional name, null when unset; equality and hashing treat null as a value of its own.
		/// </summary>
		private readonly string name;
		
		private readonly genrap.odl.intf.types.expr.AttrRef attr;
		
		private UFPotExpr(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.datatypes.DataType type, string name, genrap.odl.intf.types.expr.AttrRef attr)
		{
			this.hash = 0;
			this.entity = entity;
			this.expr = expr;
			this.type = type;
			this.name = name;
			this.attr = attr;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure on a null entity, expr or type; name and attr may
		/// be null and are stored as given.
		/// </summary>
		public static genrap.ufn.intf.types.UFPotExpr create(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.datatypes.DataType type, string nameOrNull, genrap.odl.intf.types.expr.AttrRef attrOrNull)
		{
			schema.runtime.err.SchemaException.ensure(entity != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(type != null);
			return new genrap.ufn.intf.types.UFPotExpr(entity, expr, type, nameOrNull, attrOrNull);
		}
		
		public virtual genrap.odl.intf.types.expr.EntityRef getEntity()
		{
			return this.entity;
		}
		
		public virtual genrap.odl.intf.types.expr.ValueExpr getExpr()
		{
			return this.expr;
		}
		
		public virtual genrap.odl.intf.types.datatypes.DataType getType()
		{
			return this.type;
		}
		
		/// <summary>
		/// Returns null when no name was set, so callers must check before using it.
		/// </summary>
		public virtual string tryGetName()
		{
			return this.name;
		}
		
		public virtual genrap.odl.intf.types.expr.AttrRef tryGetAttr()
		{
			return this.attr;
		}
		
		/// <summary>
		/// Each setter validates only its own argument, then rebuilds the object with the other
		/// four fields unchanged.
		/// </summary>
		public virtual genrap.ufn.intf.types.UFPotExpr setEntity(genrap.odl.intf.types.expr.EntityRef entity)
		{
			schema.runtime.err.SchemaException.ensure(entity != null);
			return new genrap.ufn.intf.types.UFPotExpr(entity, this.expr, this.type, this.name, this.attr);
		}
		
		public virtual genrap.ufn.intf.types.UFPotExpr setExpr(genrap.odl.intf.types.expr.ValueExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new genrap.ufn.intf.types.UFPotExpr(this.entity, expr, this.type, this.name, this.attr);
		}
		
		public virtual genrap.ufn.intf.types.UFPotExpr setType(genrap.odl.intf.types.datatypes.DataType type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			return new genrap.ufn.intf.types.UFPotExpr(this.entity, this.expr, type, this.name, this.attr);
		}
		
		/// <summary>
		/// Passing null removes the name in the returned copy; this instance is unchanged.
		/// </summary>
		public virtual genrap.ufn.intf.types.UFPotExpr setName(string nameOrNull)
		{
			return new genrap.ufn.intf.types.UFPotExpr(this.entity, this.expr, this.type, nameOrNull, this.attr);
		}
		
		public virtual genrap.ufn.intf.types.UFPotExpr setAttr(genrap.odl.intf.types.expr.AttrRef attrOrNull)
		{
			return new genrap.ufn.intf.types.UFPotExpr(this.entity, this.expr, this.type, this.name, attrOrNull);
		}
		
		public override bool Equals(object obj)
		{
			return obj is UFPotExpr && this.eq(((UFPotExpr)(obj)));
		}
		
		/// <summary>
		/// Short-circuits on null (false) and on the same reference (true) before the
		/// field-by-field chain, which stops at the first mismatch.
		/// </summary>
		public virtual bool eq(genrap.ufn.intf.types.UFPotExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (((object)(this)) == ((object)(obj)))
			{
				return true;
			}
			
			return eqEntity(this, obj) && eqExpr(this, obj) && eqType(this, obj) && eqName(this, obj) && eqAttr(this, obj);
		}
		
		private static bool eqEntity(UFPotExpr o1, UFPotExpr o2)
		{
			genrap.odl.intf.types.expr.EntityRef first = o1.getEntity();
			genrap.odl.intf.types.expr.EntityRef second = o2.getEntity();
			if (first == null)
			{
				return second == null;
			}
			
			return second != null && first.eq(second);
		}
		
		private static bool eqExpr(UFPotExpr o1, UFPotExpr o2)
		{
			genrap.odl.intf.types.expr.ValueExpr first = o1.getExpr();
			genrap.odl.intf.types.expr.ValueExpr second = o2.getExpr();
			if (first == null)
			{
				return second == null;
			}
			
			return second != null && first.eq(second);
		}
		
		private static bool eqType(UFPotExpr o1, UFPotExpr o2)
		{
			genrap.odl.intf.types.datatypes.DataType first = o1.getType();
			genrap.odl.intf.types.datatypes.DataType second = o2.getType();
			if (first == null)
			{
				return second == null;
			}
			
			return second != null && first.eq(second);
		}
		
		/// <summary>
		/// Compares the optional names by content through StringImpl.equals; both null counts as
		/// equal and exactly one null as unequal.
		/// </summary>
		private static bool eqName(UFPotExpr o1, UFPotExpr o2)
		{
			string first = o1.tryGetName();
			string second = o2.tryGetName();
			if (first == null)
			{
				return second == null;
			}
			
			return second != null && com.ms.vjsharp.lang.StringImpl.equals(first, ((object)(second)));
		}
		
		private static bool eqAttr(UFPotExpr o1, UFPotExpr o2)
		{
			genrap.odl.intf.types.expr.AttrRef first = o1.tryGetAttr();
			genrap.odl.intf.types.expr.AttrRef second = o2.tryGetAttr();
			if (first == null)
			{
				return second == null;
			}
			
			return second != null && first.eq(second);
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("entity=");
			buffer.append(((object)(this.getEntity())));
			buffer.append(", ");
			buffer.append("expr=");
			buffer.append(((object)(this.getExpr())));
			buffer.append(", ");
			buffer.append("type=");
			buffer.append(((object)(this.getType())));
			buffer.append(", ");
			buffer.append("name=");
			// The name is appended directly as a string, while the other fields go through
			// append(object).
			buffer.append(this.tryGetName());
			buffer.append(", ");
			buffer.append("attr=");
			buffer.append(((object)(this.tryGetAttr())));
			buffer.append("}");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each field adds a fixed constant to its own hash before the XOR; a null name or
				// attr contributes only its constant.
				int result = TYPE_HASH;
				result ^= this.entity.GetHashCode() + 1672228147;
				result ^= this.expr.GetHashCode() + -606070971;
				result ^= this.type.GetHashCode() + -605623158;
				// Hashing the name by content keeps it in line with eqName, which also compares by
				// content.
				result ^= this.name != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061 : -605825061;
				result ^= this.attr != null ? this.attr.GetHashCode() + -606193855 : -606193855;
				// Zero is mapped to TYPE_HASH so that the cache sentinel keeps meaning not
				// computed.
				this.hash = result != 0 ? result : TYPE_HASH;
			}
			
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
			return base.MemberwiseClone();
		}
	}
}
