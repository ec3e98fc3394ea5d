/*
 * Holds an immutable record of four fields. deprecated_fields, attr and expr may be null; linkPath
 * is required and has a default built from LinkPath.EMPTY. Each set method returns a copy with one
 * field replaced. Constr builds an instance in field order 0 to 3, and each field is either built
 * through nextFieldConstr, skipped as optional (fields 0, 1 and 3) or set to its default (field 2
 * only). done checks that all four positions were handled. StructTraverserImpl reads the fields
 * back by the same indexes and reports which one holds its default.
 */
namespace genrap.fileformatold.types.ufn
{
	using System;
	using genrap.fileformatold.types.erschema;
	using genrap.fileformatold.types.query;
	using com.ms.vjsharp.cor;

	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class DefaultField : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DefaultField));
		public const String TYPE_NAME = @"DefaultField";
		private const int TYPE_HASH = -509350055;
		
		private int hash;
		/// <summary>
		/// Only linkPath is checked for null anywhere; the other three may be absent, which is why
		/// their getters are named tryGet.
		/// </summary>
		private readonly AttrOrExpr deprecated_fields;
		private readonly AttrRef attr;
		private readonly ScalarLinkPath linkPath;
		private readonly ExprWithName expr;
		/// <summary>
		/// Default link path shared by all instances; skipNextDefField stores this same object, and
		/// isDefault recognises it by eq.
		/// </summary>
		private static readonly ScalarLinkPath DEFAULT_LINKPATH_VALUE = ScalarLinkPath.createSimple(genrap.fileformatold.types.query.LinkPath.EMPTY);
		
		private DefaultField(AttrOrExpr deprecated_fields, AttrRef attr, ScalarLinkPath linkPath, ExprWithName expr)
		{
			this.hash = 0;
			this.deprecated_fields = deprecated_fields;
			this.attr = attr;
			this.linkPath = linkPath;
			this.expr = expr;
		}
		
		/// <summary>
		/// Only linkPath is required. The OrNull parameters are stored as they are, so an absent
		/// field stays null rather than being replaced by a default.
		/// </summary>
		public static DefaultField create(AttrOrExpr deprecated_fieldsOrNull, AttrRef attrOrNull, ScalarLinkPath linkPath, ExprWithName exprOrNull)
		{
			schema.runtime.err.SchemaException.ensure(linkPath != null);
			return new DefaultField(deprecated_fieldsOrNull, attrOrNull, linkPath, exprOrNull);
		}
		
		public virtual AttrOrExpr tryGetDeprecated_fields()
		{
			return this.deprecated_fields;
		}
		
		public virtual AttrRef tryGetAttr()
		{
			return this.attr;
		}
		
		public virtual ScalarLinkPath getLinkPath()
		{
			return this.linkPath;
		}
		
		public virtual ExprWithName tryGetExpr()
		{
			return this.expr;
		}
		
		/// <summary>
		/// Returns a copy with one field replaced; optional fields may be set to null, and only
		/// setLinkPath checks for null.
		/// </summary>
		public virtual DefaultField setDeprecated_fields(AttrOrExpr deprecated_fieldsOrNull)
		{
			return new DefaultField(deprecated_fieldsOrNull, attr, linkPath, expr);
		}
		
		public virtual DefaultField setAttr(AttrRef attrOrNull)
		{
			return new DefaultField(deprecated_fields, attrOrNull, linkPath, expr);
		}
		
		public virtual DefaultField setLinkPath(ScalarLinkPath linkPath)
		{
			schema.runtime.err.SchemaException.ensure(linkPath != null);
			return new DefaultField(deprecated_fields, attr, linkPath, expr);
		}
		
		public virtual DefaultField setExpr(ExprWithName exprOrNull)
		{
			return new DefaultField(deprecated_fields, attr, linkPath, exprOrNull);
		}
		
		/// <summary>Return true iff this object is equal to obj </summary>
		public override bool Equals(Object obj)
		{
			return (obj is DefaultField) && eq((DefaultField)obj);
		}
		
		/// <summary>Return true iff this object is equal to obj </summary>
		public virtual bool eq(DefaultField obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqDeprecated_fields(this, obj) && eqAttr(this, obj) && eqLinkPath(this, obj) && eqExpr(this, obj);
		}
		
		private static bool eqDeprecated_fields(DefaultField o1, DefaultField o2)
		{
			AttrOrExpr v1 = o1.tryGetDeprecated_fields();
			AttrOrExpr v2 = o2.tryGetDeprecated_fields();
			// Two absent optional values count as equal and one absent as unequal; otherwise the
			// field type's eq decides.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqAttr(DefaultField o1, DefaultField o2)
		{
			AttrRef v1 = o1.tryGetAttr();
			AttrRef v2 = o2.tryGetAttr();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqLinkPath(DefaultField o1, DefaultField o2)
		{
			ScalarLinkPath v1 = o1.getLinkPath();
			ScalarLinkPath v2 = o2.getLinkPath();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqExpr(DefaultField o1, DefaultField o2)
		{
			ExprWithName v1 = o1.tryGetExpr();
			ExprWithName v2 = o2.tryGetExpr();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer temp_buffer;
			temp_buffer = new java.lang.StringBuffer();
			temp_buffer.append("{");
			temp_buffer.append("deprecated_fields=");
			temp_buffer.append((Object)this.tryGetDeprecated_fields());
			temp_buffer.append(", ");
			temp_buffer.append("attr=");
			temp_buffer.append((Object)this.tryGetAttr());
			temp_buffer.append(", ");
			temp_buffer.append("linkPath=");
			temp_buffer.append((Object)this.getLinkPath());
			temp_buffer.append(", ");
			temp_buffer.append("expr=");
			temp_buffer.append((Object)this.tryGetExpr());
			temp_buffer.append("}");
			return temp_buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// An absent optional field adds only its offset constant, so null and a value
				// whose hash is 0 hash the same but still differ under eq.
				h ^= (this.deprecated_fields != null ? this.deprecated_fields.GetHashCode() + -951739531 : -951739531);
				h ^= (this.attr != null ? this.attr.GetHashCode() + -606193855 : -606193855);
				h ^= this.linkPath.GetHashCode() + -305319793;
				h ^= (this.expr != null ? this.expr.GetHashCode() + -606070971 : -606070971);
				// If the XORs cancel to 0, TYPE_HASH is stored so that the cached 0 still means
				// "not yet computed".
				this.hash = (h != 0) ? h : TYPE_HASH;
			}
			return this.hash;
		}
		
		// -- accessors
		
		/// <summary>Return traverser object.</summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Wraps a StructTraverserImpl bound to this instance; its field indexes match the
			// builder's order.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
		}
		
		/// <summary>Return constructor object.</summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Mutable builder that collects the four field values in order; each position is filled by
		/// a sub-builder, by a skip to null or by the default link path.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to handle (0 to 4); the skip methods advance it just as
			/// nextFieldConstr does.
			/// </summary>
			private int next;
			private bool isDone;
			private AttrOrExpr.Constr deprecated_fieldsConstrOrNull;
			private AttrRef.Constr attrConstrOrNull;
			private ScalarLinkPath.Constr linkPathConstrOrNull;
			private ExprWithName.Constr exprConstrOrNull;
			private AttrOrExpr deprecated_fieldsVal;
			private AttrRef attrVal;
			private ScalarLinkPath linkPathVal;
			private ExprWithName exprVal;
			
			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.deprecated_fieldsConstrOrNull = null;
				this.attrConstrOrNull = null;
				this.linkPathConstrOrNull = null;
				this.exprConstrOrNull = null;
			}
			
			/// <summary>Return untyped constructor object.</summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
			}
			
			/// <summary>Return the value built from the constructed fields.</summary>
			public virtual DefaultField dispose()
			{
				// Requires that done has run; create then checks the link path, which done ensures
				// was either built or set to its default.
				schema.runtime.err.SchemaException.ensure(isDone);
				return DefaultField.create(deprecated_fieldsVal, attrVal, linkPathVal, exprVal);
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[JavaInterfaces(@"1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;
				
				/// <summary>
				/// Finishes the field handled last. A skipped or defaulted field never gets a
				/// sub-builder, so each case checks for null and leaves the value already stored by
				/// the skip method. Example: after skipNextOptField on field 1, next is 2,
				/// attrConstrOrNull is null and attrVal stays null.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						
						case -1: 
							break;
						
						case 0: 
							if (owner.deprecated_fieldsConstrOrNull != null)
							{
								owner.deprecated_fieldsVal = owner.deprecated_fieldsConstrOrNull.dispose();
								owner.deprecated_fieldsConstrOrNull = null;
							}
							break;
						
						case 1: 
							if (owner.attrConstrOrNull != null)
							{
								owner.attrVal = owner.attrConstrOrNull.dispose();
								owner.attrConstrOrNull = null;
							}
							break;
						
						case 2: 
							if (owner.linkPathConstrOrNull != null)
							{
								owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
								owner.linkPathConstrOrNull = null;
							}
							break;
						
						case 3: 
							if (owner.exprConstrOrNull != null)
							{
								owner.exprVal = owner.exprConstrOrNull.dispose();
								owner.exprConstrOrNull = null;
							}
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Finishes the previous field, then starts a sub-builder for field next and
				/// returns it untyped. Example: when fields 0 and 1 were skipped, next is 2, so the
				/// call returns the ScalarLinkPath builder and sets next to 3.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					{
						StructConstrImpl temp_this = this;
						temp_this.disposePrevious();
					}
					int current;
					owner.next = (int)((current = owner.next) + 1);
					switch (current)
					{
						
						case 0: 
							owner.deprecated_fieldsConstrOrNull = AttrOrExpr.constructor();
							return owner.deprecated_fieldsConstrOrNull.asUntyped();
						
						case 1: 
							owner.attrConstrOrNull = AttrRef.constructor();
							return owner.attrConstrOrNull.asUntyped();
						
						case 2: 
							owner.linkPathConstrOrNull = ScalarLinkPath.constructor();
							return owner.linkPathConstrOrNull.asUntyped();
						
						case 3: 
							owner.exprConstrOrNull = ExprWithName.constructor();
							return owner.exprConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Only fields 0, 1 and 3 are optional; field 2, the required link path, falls to
				/// the default case and throws after next has already advanced.
				/// </summary>
				public virtual void skipNextOptField()
				{
					{
						StructConstrImpl temp_this = this;
						temp_this.disposePrevious();
					}
					int current;
					owner.next = (int)((current = owner.next) + 1);
					switch (current)
					{
						
						case 0: 
							// Stores null directly; no sub-builder is created, so disposePrevious
							// has nothing to finish for this field.
							owner.deprecated_fieldsVal = null;
							break;
						
						case 1: 
							owner.attrVal = null;
							break;
						
						case 3: 
							owner.exprVal = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Only field 2 has a default; calling this at any other position throws once next
				/// has advanced.
				/// </summary>
				public virtual void skipNextDefField()
				{
					{
						StructConstrImpl temp_this = this;
						temp_this.disposePrevious();
					}
					int current;
					owner.next = (int)((current = owner.next) + 1);
					switch (current)
					{
						
						case 2: 
							// Stores the shared default object, so isDefault later matches it by
							// eq.
							owner.linkPathVal = DefaultField.DEFAULT_LINKPATH_VALUE;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void done()
				{
					bool expected = true;
					StructConstrImpl self = this;
					// Succeeds only while isDone is false, so done can complete once per builder.
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ expected);
					// next == 4 shows that every one of the four positions was built, skipped or
					// defaulted.
					schema.runtime.err.SchemaException.ensure((owner.next == 4 ? 1 : 0) != 0);
					// Finishes the field at position 3 if it was built; a skipped expr has no
					// sub-builder, and the null check leaves exprVal as null.
					self.disposePrevious();
					owner.isDone = true;
				}
				
				public StructConstrImpl(Constr constr)
				{
					owner = constr;
					
					if (constr == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
					}
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[JavaInterfaces(@"1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private DefaultField owner;
			
			/// <summary>
			/// An absent optional field gives null rather than a traverser, so a caller can tell a
			/// missing field apart from a present one.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return (owner.tryGetDeprecated_fields() == null) ? null : owner.tryGetDeprecated_fields().traverser();
					
					case 1: 
						return (owner.tryGetAttr() == null) ? null : owner.tryGetAttr().traverser();
					
					case 2: 
						return owner.getLinkPath().traverser();
					
					case 3: 
						return (owner.tryGetExpr() == null) ? null : owner.tryGetExpr().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				// Only field 2 has a default; it counts as default when the current link path
				// equals DEFAULT_LINKPATH_VALUE by eq, even if it was built separately rather than
				// through skipNextDefField.
				switch (fieldIndex)
				{
					
					case 2: 
						return DefaultField.DEFAULT_LINKPATH_VALUE == null ? owner.getLinkPath() == null : owner.getLinkPath() != null && DefaultField.DEFAULT_LINKPATH_VALUE.eq(owner.getLinkPath());
					
					default: 
						return false;
					
				}
			}
			
			public StructTraverserImpl(DefaultField value)
			{
				owner = value;
				
				if (value == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(value);
				}
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
