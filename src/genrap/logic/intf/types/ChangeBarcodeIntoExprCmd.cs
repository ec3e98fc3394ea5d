/*
 * Immutable command that holds the inputs for turning a barcode into an expression: a user id, an
 * ERSchema, a UFNames, the expression text and a NewElemStyle. create and every setter check their
 * argument for null with SchemaException.ensure, and each setter returns a new command with one
 * field replaced and the other four copied. Equality compares all five fields in declaration
 * order, strings through StringImpl.equals and the other types through their eq methods. The hash
 * mixes all five fields and is cached after the first call.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.types;

namespace genrap.logic.intf.types
{
	public class ChangeBarcodeIntoExprCmd : ImmObject
	{
		private const int TYPE_HASH = 555625429;

		/// <summary>
		/// Computed hash value.
		/// 
		/// <li> 0 value means not evaluated (default value)
		/// </summary>
		/// <seealso cref="GetHashCode()">
		/// </seealso>
		private System.Int32 hash;

	    private readonly System.String userId;
	    private readonly genrap.odl.intf.types.erschema.ERSchema schema;
	    private readonly genrap.ufn.intf.types.UFNames ufn;
	    private readonly System.String expr;
	    private readonly genrap.manip.intf.types.NewElemStyle style;

		
		/// <summary>
		/// Does no checks itself; the null checks sit in create and in the setters, which are its
		/// only callers.
		/// </summary>
		private ChangeBarcodeIntoExprCmd(System.String userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, System.String expr, genrap.manip.intf.types.NewElemStyle style) : base()
		{
			this.hash = 0;
			this.userId = userId;
			this.schema = schema;
			this.ufn = ufn;
			this.expr = expr;
			this.style = style;
		}
		
		/// <summary>
		/// Checks each of the five arguments in parameter order before building the command.
		/// </summary>
		public static ChangeBarcodeIntoExprCmd create(System.String userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, System.String expr, genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(schema != null);
			SchemaException.ensure(ufn != null);
			SchemaException.ensure(expr != null);
			SchemaException.ensure(style != null);
			return new ChangeBarcodeIntoExprCmd(userId, schema, ufn, expr, style);
		}
		
		public virtual System.String getUserId()
		{
			return this.userId;
		}
		
		public virtual genrap.odl.intf.types.erschema.ERSchema getSchema()
		{
			return this.schema;
		}
		
		public virtual genrap.ufn.intf.types.UFNames getUfn()
		{
			return this.ufn;
		}
		
		public virtual System.String getExpr()
		{
			return this.expr;
		}
		
		public virtual genrap.manip.intf.types.NewElemStyle getStyle()
		{
			return this.style;
		}
		
		/// <summary>
		/// Returns a copy with the new user id and leaves this command as it was; the other four
		/// setters follow the same pattern for their own field.
		/// </summary>
		public virtual ChangeBarcodeIntoExprCmd setUserId(System.String userId)
		{
			SchemaException.ensure(userId != null);
			return new ChangeBarcodeIntoExprCmd(userId, this.schema, this.ufn, this.expr, this.style);
		}
		
		public virtual ChangeBarcodeIntoExprCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			SchemaException.ensure(schema != null);
			return new ChangeBarcodeIntoExprCmd(this.userId, schema, this.ufn, this.expr, this.style);
		}
		
		public virtual ChangeBarcodeIntoExprCmd setUfn(genrap.ufn.intf.types.UFNames ufn)
		{
			SchemaException.ensure(ufn != null);
			return new ChangeBarcodeIntoExprCmd(this.userId, this.schema, ufn, this.expr, this.style);
		}
		
		public virtual ChangeBarcodeIntoExprCmd setExpr(System.String expr)
		{
			SchemaException.ensure(expr != null);
			return new ChangeBarcodeIntoExprCmd(this.userId, this.schema, this.ufn, expr, this.style);
		}
		
		public virtual ChangeBarcodeIntoExprCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaException.ensure(style != null);
			return new ChangeBarcodeIntoExprCmd(this.userId, this.schema, this.ufn, this.expr, style);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is ChangeBarcodeIntoExprCmd && eq((ChangeBarcodeIntoExprCmd) obj);
		}
		
		public virtual System.Boolean eq(ChangeBarcodeIntoExprCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Stops at the first field that differs; for example, two commands with different user
			// ids are rejected without the schemas being compared.
			return eqUserId(this, obj) && eqSchema(this, obj) && eqUfn(this, obj) && eqExpr(this, obj) && eqStyle(this, obj);
		}
		
		private static System.Boolean eqUserId(ChangeBarcodeIntoExprCmd o1, ChangeBarcodeIntoExprCmd o2)
		{
			System.String o1_f = o1.getUserId();
			System.String o2_f = o2.getUserId();
			// The null branches handle any value, although create and the setters keep these
			// fields non-null.
			return ((o1_f == null?o2_f == null:(o2_f != null && com.ms.vjsharp.lang.StringImpl.equals(o1_f, o2_f))));
		}
		
		private static System.Boolean eqSchema(ChangeBarcodeIntoExprCmd o1, ChangeBarcodeIntoExprCmd o2)
		{
			genrap.odl.intf.types.erschema.ERSchema o1_f = o1.getSchema();
			genrap.odl.intf.types.erschema.ERSchema o2_f = o2.getSchema();
			// Schema equality is decided by ERSchema.eq and not by reference; eqUfn and eqStyle
			// work the same way for their types.
			return ((o1_f == null?o2_f == null:(o2_f != null && o1_f.eq(o2_f))));
		}
		
		private static System.Boolean eqUfn(ChangeBarcodeIntoExprCmd o1, ChangeBarcodeIntoExprCmd o2)
		{
			genrap.ufn.intf.types.UFNames o1_f = o1.getUfn();
			genrap.ufn.intf.types.UFNames o2_f = o2.getUfn();
			return ((o1_f == null?o2_f == null:(o2_f != null && o1_f.eq(o2_f))));
		}
		
		private static System.Boolean eqExpr(ChangeBarcodeIntoExprCmd o1, ChangeBarcodeIntoExprCmd o2)
		{
			System.String o1_f = o1.getExpr();
			System.String o2_f = o2.getExpr();
			return ((o1_f == null?o2_f == null:(o2_f != null && com.ms.vjsharp.lang.StringImpl.equals(o1_f, o2_f))));
		}
		
		private static System.Boolean eqStyle(ChangeBarcodeIntoExprCmd o1, ChangeBarcodeIntoExprCmd o2)
		{
			genrap.manip.intf.types.NewElemStyle o1_f = o1.getStyle();
			genrap.manip.intf.types.NewElemStyle o2_f = o2.getStyle();
			return ((o1_f == null?o2_f == null:(o2_f != null && o1_f.eq(o2_f))));
		}
		
		/// <summary>
		/// Produces {userId=..., schema=..., ufn=..., expr=..., style=...}, taking each part from
		/// the field's own text form.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append(", ");
			buf.append("schema=");
			buf.append(getSchema());
			buf.append(", ");
			buf.append("ufn=");
			buf.append(getUfn());
			buf.append(", ");
			buf.append("expr=");
			buf.append(getExpr());
			buf.append(", ");
			buf.append("style=");
			buf.append(getStyle());
			buf.append("}");
			return buf.ToString();
		}
		
		public override System.Int32 GetHashCode()
		{
			// Zero means the hash is not computed yet; the first call computes and stores it, and
			// later calls return the stored value without reading the fields.
			if (this.hash == 0)
			{
				System.Int32 hash;
				hash = TYPE_HASH;
				// Each field's hash is shifted by its own constant and XORed into the running
				// value; strings are hashed with StringImpl.hashCode and the other fields with
				// GetHashCode.
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598;
				hash ^= this.schema.GetHashCode() + 2062515953;
				hash ^= this.ufn.GetHashCode() + 1227390125;
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.expr) + - 606070971;
				hash ^= this.style.GetHashCode() + - 1595512223;
				//  make sure that non-zero value is computed
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
