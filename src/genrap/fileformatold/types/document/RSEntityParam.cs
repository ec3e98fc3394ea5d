/*
 * Describes an entity parameter as an immutable triple: a required title string, a required entity
 * reference and an optional display expression. Setters return new instances, and equality and
 * hashing cover all three fields, with the hash computed once and cached. The nested Constr builds
 * a value field by field in the fixed order title, ref, displayExpr. StructConstrImpl hands out a
 * constructor for each field in turn and finishes the previous one when the next is requested.
 * StructTraverserImpl exposes the same three fields by index and returns null for an absent
 * display expression.
 */
using System;
using System.Web;
using java.util;
using ocean.common;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types;
using genrap.fileformatold.types.query;
using genrap.fileformatold.types.erschema;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.document
{

	///<summary>
	///<code>
	///RSEntityParam:
	///    title : string
	///    ref : EntityRef
	///    displayExpr : (ValueExpr)
	///</code>
	///</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSEntityParam : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSEntityParam));
		public const String TYPE_NAME = "RSEntityParam";

		private const int TYPE_HASH = -1820093079;
		/// <summary>
		/// Lazily filled hash cache. The value 0 means not yet computed, which is why GetHashCode
		/// never stores 0.
		/// </summary>
		private int hash;
		private readonly String title;
		private readonly EntityRef @ref;
		private readonly ValueExpr displayExpr;
		private RSEntityParam(String title, EntityRef @ref, ValueExpr displayExpr) {
			hash = 0;
			this.title = title;
			this.@ref = @ref;
			this.displayExpr = displayExpr;
		}

		/// <summary>
		/// Title and ref must be non-null; the display expression may be null, meaning it is
		/// absent.
		/// </summary>
		public static RSEntityParam create(String title, EntityRef @ref, ValueExpr displayExprOrNull) {
			SchemaException.ensure(title != null);
			SchemaException.ensure(@ref != null);
			return new RSEntityParam(title, @ref, displayExprOrNull);
		}
		public virtual String getTitle() {
			return title;
		}
		public virtual EntityRef getRef() {
			return @ref;
		}
		public virtual ValueExpr tryGetDisplayExpr() {
			return displayExpr;
		}
		public virtual RSEntityParam setTitle(String title) {
			SchemaException.ensure(title != null);
			return new RSEntityParam(title, @ref, displayExpr);
		}
		public virtual RSEntityParam setRef(EntityRef @ref) {
			SchemaException.ensure(@ref != null);
			return new RSEntityParam(title, @ref, displayExpr);
		}
		/// <summary>
		/// Passing null clears the display expression; unlike the two required fields, no check is
		/// made here.
		/// </summary>
		public virtual RSEntityParam setDisplayExpr(ValueExpr displayExprOrNull) {
			return new RSEntityParam(title, @ref, displayExprOrNull);
		}
		public override bool Equals(Object obj) {
			return obj is RSEntityParam && eq((RSEntityParam)obj);
		}
		public virtual bool eq(RSEntityParam obj) {
			if (obj == null)
				return false;
			// A reference to the same object short-circuits before any field comparison.
			if (this == obj)
				return true;
			return eqTitle(this, obj) && eqRef(this, obj) && eqDisplayExpr(this, obj);
		}
		/// <summary>
		/// Null-tolerant comparison: two nulls are equal, a single null is not, and otherwise the
		/// strings are compared by content. The ref and displayExpr helpers below follow the same
		/// pattern using their types' eq methods.
		/// </summary>
		private static bool eqTitle(RSEntityParam o1, RSEntityParam o2) {
			String title1 = o1.getTitle();
			String title2 = o2.getTitle();
			if (title1 == null) {
				if (title2 != null)
					return false;
			}
			else if (title2 == null || !StringImpl.equals(title1, title2))
				return false;
			return true;
		}
		private static bool eqRef(RSEntityParam o1, RSEntityParam o2) {
			EntityRef entityRef = o1.getRef();
			EntityRef entityRef1 = o2.getRef();
			if (entityRef == null) {
				if (entityRef1 != null)
					return false;
			}
			else if (entityRef1 == null || !entityRef.eq(entityRef1))
				return false;
			return true;
		}
		private static bool eqDisplayExpr(RSEntityParam o1, RSEntityParam o2) {
			ValueExpr valueExpr = o1.tryGetDisplayExpr();
			ValueExpr valueExpr1 = o2.tryGetDisplayExpr();
			if (valueExpr == null) {
				if (valueExpr1 != null)
					return false;
			}
			else if (valueExpr1 == null || !valueExpr.eq(valueExpr1))
				return false;
			return true;
		}
		public override String ToString() {
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("title=");
			stringBuffer.append(getTitle());
			stringBuffer.append(", ");
			stringBuffer.append("ref=");
			stringBuffer.append(getRef());
			stringBuffer.append(", ");
			stringBuffer.append("displayExpr=");
			stringBuffer.append(tryGetDisplayExpr());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode() {
			// Mixes each field's hash with its own constant by XOR, and an absent display
			// expression contributes only its constant. If the mix comes out as 0, it is replaced
			// with the type constant so this cache check still sees a computed value.
			// Recomputation gives the same result because the fields never change.
			if (hash == 0) {
				int i = -1820093079;
				i ^= StringImpl.hashCode(title) + -1594921208;
				i ^= @ref.GetHashCode() + 1227387203;
				i ^= displayExpr != null ? displayExpr.GetHashCode() + 1210261127 : 1210261127;
				if (i == 0)
					i = -1820093079;
				hash = i;
			}
			return hash;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
		}
		[JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		///<summary>
		///<code>
		///RSEntityParam.Constr:
		///    title : string
		///    ref : EntityRef.Constr
		///    displayExpr : (ValueExpr.Constr)
		///</code>
		///</summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out: 0 is title, 1 is ref, 2 is displayExpr, and 3
			/// means every field has been handed out or skipped.
			/// </summary>
			private int next;
			private bool isDone;
			private schema.runtime.accessors.constructors.SimpleConstr titleConstrOrNull;
			private EntityRef.Constr refConstrOrNull;
			private ValueExpr.Constr displayExprConstrOrNull;
			/// <summary>
			/// Finished field values, filled as each field's constructor is completed and passed to
			/// create() by dispose().
			/// </summary>
			private String titleVal;
			private EntityRef refVal;
			private ValueExpr displayExprVal;
			[JavaFlags(2)]
			public Constr() {
				next = 0;
				isDone = false;
				titleConstrOrNull = null;
				refConstrOrNull = null;
				displayExprConstrOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
			}
			public virtual RSEntityParam dispose() {
				SchemaException.ensure(isDone);
				// create() applies the same non-null checks on title and ref as direct
				// construction does.
				return create(titleVal, refVal, displayExprVal);
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(32)]
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][JavaFlags(32770)]
				private Constr owner;

				private void disposePrevious() {
					// Completes the constructor of the field handed out last (next - 1), where -1
					// means none has been handed out yet. Title and ref must have a pending
					// constructor. For displayExpr, a null constructor means the field was
					// skipped, so there is nothing to finish.
					switch (owner.next - 1) {
						case -1:
							break;
						case 0:
							SchemaException.ensure(owner.titleConstrOrNull != null);
							owner.titleVal = owner.titleConstrOrNull.dispose().asString();
							owner.titleConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(owner.refConstrOrNull != null);
							owner.refVal = owner.refConstrOrNull.dispose();
							owner.refConstrOrNull = null;
							break;
						case 2:
							if (owner.displayExprConstrOrNull != null) {
								owner.displayExprVal = owner.displayExprConstrOrNull.dispose();
								owner.displayExprConstrOrNull = null;
							}
							break;
						default:
							throw SchemaException.err();
					}
				}
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
					StructConstrImpl t = this;
					t.disposePrevious();
					// Post-increment: current is the field handed out now, while next already
					// points past it, so the following call finishes this field.
					int current = owner.next++;
					switch (current) {
						case 0:
							owner.titleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(owner.titleConstrOrNull);
						case 1:
							owner.refConstrOrNull = EntityRef.constructor();
							return owner.refConstrOrNull.asUntyped();
						case 2:
							owner.displayExprConstrOrNull = ValueExpr.constructor();
							return owner.displayExprConstrOrNull.asUntyped();
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// Only displayExpr is optional, and skipping title or ref fails. Example: title,
				/// then ref, then a skip leaves next at 3 and displayExprVal null.
				/// </summary>
				public virtual void skipNextOptField() {
					StructConstrImpl t = this;
					t.disposePrevious();
					int current = owner.next++;
					switch (current) {
						case 2:
							owner.displayExprVal = null;
							break;
						default:
							throw SchemaException.err();
					}
				}
				public virtual void skipNextDefField() {
					// No field has a default, so this always fails; the traverser's isDefault
					// likewise always reports false.
					throw SchemaException.err();
				}
				public virtual void done() {
					StructConstrImpl t = this;
					SchemaException.ensure(!owner.isDone);
					// All three fields must be handed out or skipped before done(). The final
					// disposePrevious then completes displayExpr if a constructor was handed out
					// for it.
					SchemaException.ensure(owner.next == 3);
					t.disposePrevious();
					owner.isDone = true;
				}
				public StructConstrImpl(Constr a) {
					owner = a;
					if (a == null)
						ObjectImpl.getClass(a);
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
				public virtual Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}

		}

		[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32)]
		public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][JavaFlags(32770)]
			private RSEntityParam owner;

			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0:
						// The title is exposed wrapped as a simple string value, and the field
						// indices match the construction order.
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getTitle()));
					case 1:
						return owner.getRef().traverser();
					case 2:
						// An absent display expression is reported as null rather than as a
						// traverser.
						if (owner.tryGetDisplayExpr() == null)
							return null;
						return owner.tryGetDisplayExpr().traverser();
					default:
						throw SchemaException.err();
				}
			}
			public virtual bool isDefault(int fieldIndex) {
				return false;
			}
			public StructTraverserImpl(RSEntityParam a) {
				owner = a;
				if (a == null)
					ObjectImpl.getClass(a);
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}

	} // End RSEntityParam

} // End of namespace genrap.fileformatold.types.document
