/*
 * Holds an immutable query comparison node with five parts: two value expressions, a loop value, a
 * comparison kind and a many-kind. create and every setter require each part to be non-null. The
 * setters never change an instance; each one builds a new object with one part replaced. Equality,
 * hashing, the text form, the field-by-field builder Constr and StructTraverserImpl all use the
 * same field order: index 0 is valueExpr, 1 iter, 2 expr, 3 cmpKind and 4 kind. Constr fills the
 * fields one sub-builder at a time, and its dispose returns the finished object only after done
 * has run.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using java = global::java;
using javax = global::javax;
using schema = global::schema;
using ocean = global::ocean;
using genrap = global::genrap;


namespace genrap {
namespace fileformatold {
namespace types {
namespace query {
[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CmpManyWithRefExpr : global::schema.runtime.datatypes.ImmObject {
	public static readonly global::schema.runtime.types.Schema SCHEMA;
	public const string TYPE_NAME = "CmpManyWithRefExpr";
	/// <summary>
	/// Starting value for GetHashCode, and the value stored in its place when the mixed hash comes
	/// out as zero.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(26)]
	private const int TYPE_HASH = 130727837;
	
	/// <summary>
	/// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode never
	/// stores zero here.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(2)]
	private int hash;
	
	/// <summary>
	/// This is field 0 in the builder and traverser order, and the four fields below follow as 1 to
	/// 4.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(2)]
	private readonly global::genrap.fileformatold.types.query.ValueExpr valueExpr;
	
	[global::com.ms.vjsharp.cor.JavaFlags(2)]
	private readonly global::genrap.fileformatold.types.query.ForExprVal iter;
	
	[global::com.ms.vjsharp.cor.JavaFlags(2)]
	private readonly global::genrap.fileformatold.types.query.ValueExpr expr;
	
	[global::com.ms.vjsharp.cor.JavaFlags(2)]
	private readonly global::genrap.fileformatold.types.query.CmpExprKind cmpKind;
	
	[global::com.ms.vjsharp.cor.JavaFlags(2)]
	private readonly global::genrap.fileformatold.types.query.CmpManyKind kind;
	
	/// <summary>
	/// Stores its arguments without any checks. Its only callers are create and the setters, which
	/// check for null first, so every instance built through them has five non-null fields.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(18)]
	private CmpManyWithRefExpr(global::genrap.fileformatold.types.query.ValueExpr valueExpr, global::genrap.fileformatold.types.query.ForExprVal iter, global::genrap.fileformatold.types.query.ValueExpr expr, global::genrap.fileformatold.types.query.CmpExprKind cmpKind, global::genrap.fileformatold.types.query.CmpManyKind kind) {
		this.hash = 0;
		this.valueExpr = valueExpr;
		this.iter = iter;
		this.expr = expr;
		this.cmpKind = cmpKind;
		this.kind = kind;
	}
	
	/// <summary>
	/// Each argument goes through SchemaException.ensure, so a null in any position fails before an
	/// object exists.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(9)]
	public static global::genrap.fileformatold.types.query.CmpManyWithRefExpr create(global::genrap.fileformatold.types.query.ValueExpr valueExpr, global::genrap.fileformatold.types.query.ForExprVal iter, global::genrap.fileformatold.types.query.ValueExpr expr, global::genrap.fileformatold.types.query.CmpExprKind cmpKind, global::genrap.fileformatold.types.query.CmpManyKind kind) {
		global::schema.runtime.err.SchemaException.ensure(valueExpr != null);
		global::schema.runtime.err.SchemaException.ensure(iter != null);
		global::schema.runtime.err.SchemaException.ensure(expr != null);
		global::schema.runtime.err.SchemaException.ensure(cmpKind != null);
		global::schema.runtime.err.SchemaException.ensure(kind != null);
		return new global::genrap.fileformatold.types.query.CmpManyWithRefExpr(valueExpr, iter, expr, cmpKind, kind);
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.ValueExpr getValueExpr() {
		return this.valueExpr;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.ForExprVal getIter() {
		return this.iter;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.ValueExpr getExpr() {
		return this.expr;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.CmpExprKind getCmpKind() {
		return this.cmpKind;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.CmpManyKind getKind() {
		return this.kind;
	}
	
	/// <summary>
	/// Returns a new instance with valueExpr replaced and the other four field references reused;
	/// this instance and its cached hash stay as they were. The four setters below follow the same
	/// pattern for their own field.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.CmpManyWithRefExpr setValueExpr(global::genrap.fileformatold.types.query.ValueExpr valueExpr) {
		global::schema.runtime.err.SchemaException.ensure(valueExpr != null);
		return new global::genrap.fileformatold.types.query.CmpManyWithRefExpr(valueExpr, this.iter, this.expr, this.cmpKind, this.kind);
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.CmpManyWithRefExpr setIter(global::genrap.fileformatold.types.query.ForExprVal iter) {
		global::schema.runtime.err.SchemaException.ensure(iter != null);
		return new global::genrap.fileformatold.types.query.CmpManyWithRefExpr(this.valueExpr, iter, this.expr, this.cmpKind, this.kind);
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.CmpManyWithRefExpr setExpr(global::genrap.fileformatold.types.query.ValueExpr expr) {
		global::schema.runtime.err.SchemaException.ensure(expr != null);
		return new global::genrap.fileformatold.types.query.CmpManyWithRefExpr(this.valueExpr, this.iter, expr, this.cmpKind, this.kind);
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.CmpManyWithRefExpr setCmpKind(global::genrap.fileformatold.types.query.CmpExprKind cmpKind) {
		global::schema.runtime.err.SchemaException.ensure(cmpKind != null);
		return new global::genrap.fileformatold.types.query.CmpManyWithRefExpr(this.valueExpr, this.iter, this.expr, cmpKind, this.kind);
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::genrap.fileformatold.types.query.CmpManyWithRefExpr setKind(global::genrap.fileformatold.types.query.CmpManyKind kind) {
		global::schema.runtime.err.SchemaException.ensure(kind != null);
		return new global::genrap.fileformatold.types.query.CmpManyWithRefExpr(this.valueExpr, this.iter, this.expr, this.cmpKind, kind);
	}
	
	/// <summary>
	/// Gives false for null or any type other than CmpManyWithRefExpr; otherwise it defers to eq.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(65)]
	public override bool Equals(object obj) {
		return (obj is global::genrap.fileformatold.types.query.CmpManyWithRefExpr && this.eq((global::genrap.fileformatold.types.query.CmpManyWithRefExpr)obj)) != false;
	}
	
	/// <summary>
	/// Returns false for null and true for the same reference at once. Otherwise it compares the
	/// five fields in field order and stops at the first mismatch, using each field type's own eq
	/// rather than Equals.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual bool eq(global::genrap.fileformatold.types.query.CmpManyWithRefExpr obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return eqValueExpr(this, obj) != false && eqIter(this, obj) != false && eqExpr(this, obj) != false && eqCmpKind(this, obj) != false && eqKind(this, obj) != false;
	}
	
	/// <summary>
	/// Counts two nulls as equal and a single null as unequal before it calls eq. The four helpers
	/// below repeat the same null rule for their fields.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(8)]
	private static bool eqValueExpr(global::genrap.fileformatold.types.query.CmpManyWithRefExpr o1, global::genrap.fileformatold.types.query.CmpManyWithRefExpr o2) {
		global::genrap.fileformatold.types.query.ValueExpr eqa = o1.getValueExpr();
		global::genrap.fileformatold.types.query.ValueExpr eqb = o2.getValueExpr();
		return ((eqa == null) ? (eqb == null) : (eqb != null && eqa.eq(eqb))) != false;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(8)]
	private static bool eqIter(global::genrap.fileformatold.types.query.CmpManyWithRefExpr o1, global::genrap.fileformatold.types.query.CmpManyWithRefExpr o2) {
		global::genrap.fileformatold.types.query.ForExprVal eqa = o1.getIter();
		global::genrap.fileformatold.types.query.ForExprVal eqb = o2.getIter();
		return ((eqa == null) ? (eqb == null) : (eqb != null && eqa.eq(eqb))) != false;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(8)]
	private static bool eqExpr(global::genrap.fileformatold.types.query.CmpManyWithRefExpr o1, global::genrap.fileformatold.types.query.CmpManyWithRefExpr o2) {
		global::genrap.fileformatold.types.query.ValueExpr eqa = o1.getExpr();
		global::genrap.fileformatold.types.query.ValueExpr eqb = o2.getExpr();
		return ((eqa == null) ? (eqb == null) : (eqb != null && eqa.eq(eqb))) != false;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(8)]
	private static bool eqCmpKind(global::genrap.fileformatold.types.query.CmpManyWithRefExpr o1, global::genrap.fileformatold.types.query.CmpManyWithRefExpr o2) {
		global::genrap.fileformatold.types.query.CmpExprKind eqa = o1.getCmpKind();
		global::genrap.fileformatold.types.query.CmpExprKind eqb = o2.getCmpKind();
		return ((eqa == null) ? (eqb == null) : (eqb != null && eqa.eq(eqb))) != false;
	}
	
	[global::com.ms.vjsharp.cor.JavaFlags(8)]
	private static bool eqKind(global::genrap.fileformatold.types.query.CmpManyWithRefExpr o1, global::genrap.fileformatold.types.query.CmpManyWithRefExpr o2) {
		global::genrap.fileformatold.types.query.CmpManyKind eqa = o1.getKind();
		global::genrap.fileformatold.types.query.CmpManyKind eqb = o2.getKind();
		return ((eqa == null) ? (eqb == null) : (eqb != null && eqa.eq(eqb))) != false;
	}
	
	/// <summary>
	/// Writes all fields in order, for example {valueExpr=A, iter=B, expr=C, cmpKind=D, kind=E},
	/// where each part is that field's own string form.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(65)]
	public override string ToString() {
		global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
		sb.append("{");
		sb.append("valueExpr=");
		sb.append((object)this.getValueExpr());
		sb.append(", ");
		sb.append("iter=");
		sb.append((object)this.getIter());
		sb.append(", ");
		sb.append("expr=");
		sb.append((object)this.getExpr());
		sb.append(", ");
		sb.append("cmpKind=");
		sb.append((object)this.getCmpKind());
		sb.append(", ");
		sb.append("kind=");
		sb.append((object)this.getKind());
		sb.append("}");
		return sb.ToString();
	}
	
	/// <summary>
	/// Computes the hash once and caches it, which is valid because all five fields are readonly.
	/// It starts from TYPE_HASH and XORs in each field's hash plus a fixed offset for that field.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(65)]
	public override int GetHashCode() {
		if (this.hash == 0) {
			int h = TYPE_HASH;
			h ^= global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.valueExpr) + -2419786;
			h ^= global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.iter) + -605955992;
			h ^= global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.expr) + -606070971;
			h ^= global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.cmpKind) + -1508770134;
			h ^= global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.kind) + -605906716;
			// A result of zero would look like an empty cache and be recomputed on every call, so
			// TYPE_HASH is stored in its place.
			this.hash = ((h == 0) ? TYPE_HASH : h);
		}
		return this.hash;
	}
	
	/// <summary>
	/// Wraps this object in a StructTraverserImpl so generic schema code can walk its five fields
	/// by index.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(1)]
	public virtual global::schema.runtime.accessors.traversers.SchemaTraverser traverser() {
		return new global::schema.runtime.accessors.traversers.SchemaTraverser((global::schema.runtime.accessors.traversers.StructTraverser)new global::genrap.fileformatold.types.query.CmpManyWithRefExpr.StructTraverserImpl(this));
	}
	
	/// <summary>
	/// Returns a new, empty builder; Constr describes the order of calls it needs.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(25)]
	public static global::genrap.fileformatold.types.query.CmpManyWithRefExpr.Constr constructor() {
		return new global::genrap.fileformatold.types.query.CmpManyWithRefExpr.Constr();
	}
	
	[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
	public virtual new object MemberwiseClone() {
		global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	/// <summary>
	/// Mutable builder driven through the StructConstr view that asUntyped returns. Call
	/// nextFieldConstr five times, filling each returned sub-builder before the next call, then
	/// call done, then dispose. Each sub-builder is turned into its ...Val field when the following
	/// field is opened or when done runs.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr {
		
		/// <summary>
		/// Index of the next field to open, from 0 to 5. The sub-builder of field next minus one is
		/// the one still open.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private int next;
		
		/// <summary>
		/// Set by done. dispose refuses to build until it is true, and done refuses to run a second
		/// time.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(10)]
		private bool isDone;
		
		/// <summary>
		/// Open sub-builders, one per field. Each is non-null only from the nextFieldConstr call
		/// that opens its field until the call that disposes it.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private global::genrap.fileformatold.types.query.ValueExpr.Constr valueExprConstrOrNull;
		
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private global::genrap.fileformatold.types.query.ForExprVal.Constr iterConstrOrNull;
		
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private global::genrap.fileformatold.types.query.ValueExpr.Constr exprConstrOrNull;
		
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private global::genrap.fileformatold.types.query.CmpExprKind.Constr cmpKindConstrOrNull;
		
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private global::genrap.fileformatold.types.query.CmpManyKind.Constr kindConstrOrNull;
		
		/// <summary>
		/// Finished field values. disposePrevious fills them and dispose reads them.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(130)]
		private global::genrap.fileformatold.types.query.ValueExpr valueExprVal;
		
		[global::com.ms.vjsharp.cor.JavaFlags(130)]
		private global::genrap.fileformatold.types.query.ForExprVal iterVal;
		
		[global::com.ms.vjsharp.cor.JavaFlags(130)]
		private global::genrap.fileformatold.types.query.ValueExpr exprVal;
		
		[global::com.ms.vjsharp.cor.JavaFlags(130)]
		private global::genrap.fileformatold.types.query.CmpExprKind cmpKindVal;
		
		[global::com.ms.vjsharp.cor.JavaFlags(130)]
		private global::genrap.fileformatold.types.query.CmpManyKind kindVal;
		
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr() {
			this.next = 0;
			this.isDone = false;
			this.valueExprConstrOrNull = null;
			this.iterConstrOrNull = null;
			this.exprConstrOrNull = null;
			this.cmpKindConstrOrNull = null;
			this.kindConstrOrNull = null;
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual global::schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
			return new global::schema.runtime.accessors.constructors.UntypedConstr((global::schema.runtime.accessors.constructors.StructConstr)new global::genrap.fileformatold.types.query.CmpManyWithRefExpr.Constr.StructConstrImpl(this));
		}
		
		/// <summary>
		/// Requires done to have run, then passes the five collected values to create, which
		/// rejects any value that is still null. Each call builds a new instance from the same
		/// values.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual global::genrap.fileformatold.types.query.CmpManyWithRefExpr dispose() {
			global::schema.runtime.err.SchemaException.ensure(this.isDone);
			return global::genrap.fileformatold.types.query.CmpManyWithRefExpr.create(this.valueExprVal, this.iterVal, this.exprVal, this.cmpKindVal, this.kindVal);
		}
		
		[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		
		/// <summary>
		/// Connects the owning Constr to the generic StructConstr protocol; all state is kept in
		/// owner.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
		[global::com.ms.vjsharp.cor.InnerAttribute]
		[global::com.ms.vjsharp.cor.JavaFlags(32)]
		public class StructConstrImpl : global::schema.runtime.accessors.constructors.StructConstr {
			[global::com.ms.vjsharp.cor.JavaFlags(32770)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private readonly global::genrap.fileformatold.types.query.CmpManyWithRefExpr.Constr owner;
			
			/// <summary>
			/// Closes the sub-builder of field next minus one and stores its result. When next is 0
			/// nothing has been opened yet, so index is -1 and nothing happens. For example, after
			/// the third nextFieldConstr call next is 3, so this disposes the expr builder into
			/// exprVal. An index above 4 throws.
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(34)]
			private void disposePrevious() {
				int index = this.owner.next - 1;
				if (index != -1) {
					switch (index) {
						case 0: {
							// The field's builder must still be open. It is cleared right after,
							// so disposing the same index a second time fails this check.
							global::schema.runtime.err.SchemaException.ensure(this.owner.valueExprConstrOrNull != null);
							this.owner.valueExprVal = this.owner.valueExprConstrOrNull.dispose();
							this.owner.valueExprConstrOrNull = null;
							break;
						}
						case 1: {
							global::schema.runtime.err.SchemaException.ensure(this.owner.iterConstrOrNull != null);
							this.owner.iterVal = this.owner.iterConstrOrNull.dispose();
							this.owner.iterConstrOrNull = null;
							break;
						}
						case 2: {
							global::schema.runtime.err.SchemaException.ensure(this.owner.exprConstrOrNull != null);
							this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
							this.owner.exprConstrOrNull = null;
							break;
						}
						case 3: {
							global::schema.runtime.err.SchemaException.ensure(this.owner.cmpKindConstrOrNull != null);
							this.owner.cmpKindVal = this.owner.cmpKindConstrOrNull.dispose();
							this.owner.cmpKindConstrOrNull = null;
							break;
						}
						case 4: {
							global::schema.runtime.err.SchemaException.ensure(this.owner.kindConstrOrNull != null);
							this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
							this.owner.kindConstrOrNull = null;
							break;
						}
						default: {
							throw global::schema.runtime.err.SchemaException.err();
						}
					}
				}
			}
			
			/// <summary>
			/// Closes the previous field, opens a new sub-builder for field next and then advances
			/// next by one, so fields are always opened in order 0 to 4. A sixth call closes field
			/// 4 and then throws.
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(1)]
			public virtual global::schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
				this.disposePrevious();
				switch (this.owner.next++) {
					case 0: {
						this.owner.valueExprConstrOrNull = global::genrap.fileformatold.types.query.ValueExpr.constructor();
						return this.owner.valueExprConstrOrNull.asUntyped();
					}
					case 1: {
						this.owner.iterConstrOrNull = global::genrap.fileformatold.types.query.ForExprVal.constructor();
						return this.owner.iterConstrOrNull.asUntyped();
					}
					case 2: {
						this.owner.exprConstrOrNull = global::genrap.fileformatold.types.query.ValueExpr.constructor();
						return this.owner.exprConstrOrNull.asUntyped();
					}
					case 3: {
						this.owner.cmpKindConstrOrNull = global::genrap.fileformatold.types.query.CmpExprKind.constructor();
						return this.owner.cmpKindConstrOrNull.asUntyped();
					}
					case 4: {
						this.owner.kindConstrOrNull = global::genrap.fileformatold.types.query.CmpManyKind.constructor();
						return this.owner.kindConstrOrNull.asUntyped();
					}
					default: {
						throw global::schema.runtime.err.SchemaException.err();
					}
				}
				
			}
			
			/// <summary>
			/// After closing the previous field and advancing next, this always throws, so no field
			/// can be skipped.
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(1)]
			public virtual void skipNextOptField() {
				this.disposePrevious();
				this.owner.next++;
				throw global::schema.runtime.err.SchemaException.err();
			}
			
			/// <summary>
			/// Always throws, in line with isDefault in StructTraverserImpl, which never reports a
			/// field as holding a default.
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(1)]
			public virtual void skipNextDefField() {
				throw global::schema.runtime.err.SchemaException.err();
			}
			
			/// <summary>
			/// Requires all five fields to have been opened and done not to have run yet. It then
			/// closes field 4 (kind) so that all five values are ready for dispose.
			/// </summary>
			[global::com.ms.vjsharp.cor.JavaFlags(1)]
			public virtual void done() {
				global::schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ true);
				global::schema.runtime.err.SchemaException.ensure(this.owner.next == 5);
				this.disposePrevious();
				this.owner.isDone = true;
			}
			
			[global::com.ms.vjsharp.cor.JavaFlags(32)]
			public StructConstrImpl(global::genrap.fileformatold.types.query.CmpManyWithRefExpr.Constr a) {
				this.owner = a;
				if (a == null) global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
			}
			
			[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual new object MemberwiseClone() {
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString() {
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
		}
		
		
	}
	
	/// <summary>
	/// Read-only view of one existing instance, through which generic schema walkers visit its
	/// fields by index.
	/// </summary>
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	[global::com.ms.vjsharp.cor.JavaFlags(32)]
	[global::com.ms.vjsharp.cor.InnerAttribute]
	public class StructTraverserImpl : global::schema.runtime.accessors.traversers.StructTraverser {
		[global::com.ms.vjsharp.cor.JavaFlags(32770)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private readonly global::genrap.fileformatold.types.query.CmpManyWithRefExpr owner;
		
		/// <summary>
		/// Maps field indexes, in the same 0 to 4 order as Constr, to each field's own traverser;
		/// any other index throws.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
			switch (fieldIndex) {
				case 0: {
					return this.owner.getValueExpr().traverser();
				}
				case 1: {
					return this.owner.getIter().traverser();
				}
				case 2: {
					return this.owner.getExpr().traverser();
				}
				case 3: {
					return this.owner.getCmpKind().traverser();
				}
				case 4: {
					return this.owner.getKind().traverser();
				}
				default: {
					throw global::schema.runtime.err.SchemaException.err();
				}
			}
			
		}
		
		/// <summary>
		/// Always returns false, so no field is ever reported as holding a default value.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual bool isDefault(int fieldIndex) {
			return false;
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(32)]
		public StructTraverserImpl(global::genrap.fileformatold.types.query.CmpManyWithRefExpr a) {
			this.owner = a;
			if (a == null) global::com.ms.vjsharp.lang.ObjectImpl.getClass(a);
		}
		
		[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
	}
	
}

}
}
}
}
