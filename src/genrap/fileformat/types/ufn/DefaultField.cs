/*
 * Holds an immutable record of four fields: an optional AttrOrExpr, an optional AttrRef, a
 * required ScalarLinkPath and an optional ExprWithName. Every setter returns a new instance, and
 * equality and hashing compare all four fields. A value is built either directly through create or
 * field by field through Constr and its FieldConstr, which visits the fields strictly in index
 * order 0 to 3 and hands out a nested constructor for each field that is filled in. FieldTraverser
 * reads the fields back by the same indices. Index 2 is the only field with a default, the shared
 * empty link path, which skipNextDefField stores and isDefault compares against.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.expr;
using genrap.fileformat.types.query;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn
{
	#pragma warning disable 1591, 169, 1574, 162
	/// <summary>
	/// <para>&lt;pre&gt;
	///  struct DefaultField {
	///    AttrOrExpr?     deprecated_fields;
	///    
	///    AttrRef?        attr;
	///    ScalarLinkPath  linkPath;
	///    ExprWithName?   expr;
	///  }
	///  &lt;/pre&gt;
	/// </para>
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DefaultField: ImmObject
	{
		
		public static readonly Schema SCHEMA = new Schema(typeof(DefaultField));
		
		public const System.String TYPE_NAME = "DefaultField";
		
		/// <summary>
		/// Seeds GetHashCode, and also replaces a computed hash of zero so the cache below can keep
		/// using zero as "not yet computed".
		/// </summary>
		private const System.Int32 TYPE_HASH = -509350055;
		
		/// <summary>
		/// Cached result of GetHashCode, where zero means it has not been computed yet; the fields
		/// it mixes are readonly, so a computed value stays valid.
		/// </summary>
		private System.Int32/*int*/ hash;
		
		private readonly AttrOrExpr deprecated_fields;
		
		private readonly AttrRef attr;
		
		private readonly ScalarLinkPath linkPath;
		
		private readonly ExprWithName expr;
		
		/// <summary>
		/// The link path that skipNextDefField stores into linkPath.
		/// </summary>
		private static readonly ScalarLinkPath DEFAULT_LINKPATH_VALUE = ScalarLinkPath.createSimple(genrap.fileformat.types.expr.LinkPath.EMPTY);
		
		private DefaultField(AttrOrExpr deprecated_fields, AttrRef attr, ScalarLinkPath linkPath, ExprWithName expr)
		{
			this.hash = 0;
			this.deprecated_fields = deprecated_fields;
			this.attr = attr;
			this.linkPath = linkPath;
			this.expr = expr;
		}
		
		public static DefaultField create(AttrOrExpr deprecated_fieldsOrNull, AttrRef attrOrNull, ScalarLinkPath linkPath, ExprWithName exprOrNull)
		{
			// linkPath is the only required field, and rejecting null here lets getLinkPath and
			// GetHashCode use it without a null check.
			SchemaException.ensure(linkPath != null ? true : false);
			return new DefaultField(deprecated_fieldsOrNull, attrOrNull, linkPath, exprOrNull);
		}
		
		public virtual AttrOrExpr tryGetDeprecated_fields()
		{
			return deprecated_fields;
		}
		
		public virtual AttrRef tryGetAttr()
		{
			return attr;
		}
		
		public virtual ScalarLinkPath getLinkPath()
		{
			return linkPath;
		}
		
		public virtual ExprWithName tryGetExpr()
		{
			return expr;
		}
		
		/// <summary>
		/// Each setter copies the other three fields into a new instance and leaves this one
		/// unchanged.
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
			// This setter enforces the same non-null rule as create, so no instance can hold a
			// null linkPath.
			SchemaException.ensure(linkPath != null ? true : false);
			return new DefaultField(deprecated_fields, attr, linkPath, expr);
		}
		
		public virtual DefaultField setExpr(ExprWithName exprOrNull)
		{
			return new DefaultField(deprecated_fields, attr, linkPath, exprOrNull);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is DefaultField && eq((DefaultField) obj) ? true : false;
		}
		
		/// <summary>
		/// A null argument is unequal and the same reference is equal at once; otherwise all four
		/// fields must match through the null-aware helpers below, which stop at the first
		/// difference.
		/// </summary>
		public virtual System.Boolean eq(DefaultField obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			return eqDeprecated_fields(this, obj) && eqAttr(this, obj) && eqLinkPath(this, obj) && eqExpr(this, obj) ? true : false;
		}
		
		private static System.Boolean eqDeprecated_fields(DefaultField o1, DefaultField o2)
		{
			AttrOrExpr a = o1.tryGetDeprecated_fields();
			AttrOrExpr b = o2.tryGetDeprecated_fields();
			// Two absent values count as equal and one absent value as unequal; when both are
			// present, the field type's own eq decides.
			return a == null ? b == null : b != null && a.eq(b) ? true : false;
		}
		
		private static System.Boolean eqAttr(DefaultField o1, DefaultField o2)
		{
			AttrRef a = o1.tryGetAttr();
			AttrRef b = o2.tryGetAttr();
			return a == null ? b == null : b != null && a.eq(b) ? true : false;
		}
		
		private static System.Boolean eqLinkPath(DefaultField o1, DefaultField o2)
		{
			ScalarLinkPath a = o1.getLinkPath();
			ScalarLinkPath b = o2.getLinkPath();
			return a == null ? b == null : b != null && a.eq(b) ? true : false;
		}
		
		private static System.Boolean eqExpr(DefaultField o1, DefaultField o2)
		{
			ExprWithName a = o1.tryGetExpr();
			ExprWithName b = o2.tryGetExpr();
			return a == null ? b == null : b != null && a.eq(b) ? true : false;
		}
		
		/// <summary>
		/// Prints the fields in index order, for example {deprecated_fields=..., attr=...,
		/// linkPath=..., expr=...}, whether or not the optional ones are set.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer a = new java.lang.StringBuffer();
			a.append("{");
			a.append("deprecated_fields=");
			a.append((System.Object) tryGetDeprecated_fields());
			a.append(", ");
			a.append("attr=");
			a.append((System.Object) tryGetAttr());
			a.append(", ");
			a.append("linkPath=");
			a.append((System.Object) getLinkPath());
			a.append(", ");
			a.append("expr=");
			a.append((System.Object) tryGetExpr());
			a.append("}");
			return a.ToString();
		}
		
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				// Each field XORs in its hash plus its own constant, and an absent field
				// contributes the constant alone, so an absent field and a present one usually mix
				// differently.
				h ^= deprecated_fields != null ? deprecated_fields.GetHashCode() + -951739531 : -951739531;
				h ^= attr != null ? attr.GetHashCode() + -606193855 : -606193855;
				h ^= linkPath.GetHashCode() + -305319793;
				h ^= expr != null ? expr.GetHashCode() + -606070971 : -606070971;
				// If the mix comes out as zero, TYPE_HASH is stored instead, so the cache is not
				// recomputed on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			// Exposes the fields by index through FieldTraverser; see tryGetField for the
			// numbering.
			return new SchemaTraverser(new FieldTraverser(this));
		}
		
		[JavaFlags(25)]
		public static DefaultField.Constr constructor()
		{
			return new DefaultField.Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open, from 0 to 3; it reaches 4 once every field has been
			/// either opened or skipped.
			/// </summary>
			private System.Int32/*int*/ next;
			private System.Boolean isDone;
			/// <summary>
			/// Each ...ConstrOrNull holds the nested constructor of a field still being built, and
			/// the matching ...Val holds the finished value once disposePrevious or a skip method
			/// sets it.
			/// </summary>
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
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			
			public virtual DefaultField dispose()
			{
				// isDone is set only by FieldConstr.done, so a half-built record can't be
				// disposed; create then checks again that linkPath is non-null.
				SchemaException.ensure(isDone);
				return DefaultField.create(deprecated_fieldsVal, attrVal, linkPathVal, exprVal);
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr: StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr owner;
				
				/// <summary>
				/// owner.next - 1 is the field opened last. If that field was opened with a nested
				/// constructor, this finishes it and stores the result in its ...Val slot. Skipped
				/// fields have no constructor, so nothing happens for them, and when next is 0
				/// there is nothing to finish.
				/// </summary>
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
							if (owner.deprecated_fieldsConstrOrNull != null)
							{
								owner.deprecated_fieldsVal = owner.deprecated_fieldsConstrOrNull.dispose();
								owner.deprecated_fieldsConstrOrNull = null;
							}
							break;
						}
						
						case 1:
						{
							if (owner.attrConstrOrNull != null)
							{
								owner.attrVal = owner.attrConstrOrNull.dispose();
								owner.attrConstrOrNull = null;
							}
							break;
						}
						
						case 2:
						{
							if (owner.linkPathConstrOrNull != null)
							{
								owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
								owner.linkPathConstrOrNull = null;
							}
							break;
						}
						
						case 3:
						{
							if (owner.exprConstrOrNull != null)
							{
								owner.exprVal = owner.exprConstrOrNull.dispose();
								owner.exprConstrOrNull = null;
							}
							break;
						}
						
						default:
						{
							throw SchemaException.err();
						}
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment picks the old index, so when next is 2 this opens
					// linkPath and leaves next at 3; an index past 3 throws.
					switch (((owner.next += 1) - 1))
					{
						case 0:
						{
							return (owner.deprecated_fieldsConstrOrNull = AttrOrExpr.constructor()).asUntyped();
						}
						
						case 1:
						{
							return (owner.attrConstrOrNull = AttrRef.constructor()).asUntyped();
						}
						
						case 2:
						{
							return (owner.linkPathConstrOrNull = ScalarLinkPath.constructor()).asUntyped();
						}
						
						case 3:
						{
							return (owner.exprConstrOrNull = ExprWithName.constructor()).asUntyped();
						}
						
						default:
						{
							throw SchemaException.err();
						}
					}
				}
				
				/// <summary>
				/// Only the optional fields 0, 1 and 3 may be skipped as absent; index 2 throws,
				/// because linkPath must be built or take its default.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (((owner.next += 1) - 1))
					{
						case 0:
						{
							owner.deprecated_fieldsVal = null;
							break;
						}
						
						case 1:
						{
							owner.attrVal = null;
							break;
						}
						
						case 3:
						{
							owner.exprVal = null;
							break;
						}
						
						default:
						{
							throw SchemaException.err();
						}
					}
				}
				
				/// <summary>
				/// Only index 2 has a default, so this accepts nothing else; the counter has
				/// already advanced when it throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					switch (((owner.next += 1) - 1))
					{
						case 2:
						{
							owner.linkPathVal = DefaultField.DEFAULT_LINKPATH_VALUE;
							break;
						}
						
						default:
						{
							throw SchemaException.err();
						}
					}
				}
				
				/// <summary>
				/// Requires exactly four steps, and disposePrevious finishes field 3 if it was
				/// opened. Example: nextFieldConstr, skipNextOptField, skipNextDefField,
				/// nextFieldConstr, done moves next through 0, 1, 2, 3, 4. Field 0 is finished when
				/// the skip at index 1 runs, and field 3 is finished here.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.isDone? false: true);
					SchemaException.ensure((owner.next == 4? 1: 0) != 0);
					disposePrevious();
					owner.isDone = true;
				}
				 
				public FieldConstr(Constr a)
				{
					owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
				
			}
			
		}
		
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class FieldTraverser: StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private DefaultField owner;
			
			/// <summary>
			/// Returns null for an absent optional field. Index 2 always yields a traverser because
			/// linkPath is never null, and any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return owner.tryGetDeprecated_fields() == null ? (SchemaTraverser) null : owner.tryGetDeprecated_fields().traverser();
					}
					
					case 1:
					{
						return owner.tryGetAttr() == null ? (SchemaTraverser) null : owner.tryGetAttr().traverser();
					}
					
					case 2:
					{
						return owner.getLinkPath().traverser();
					}
					
					case 3:
					{
						return owner.tryGetExpr() == null ? (SchemaTraverser) null : owner.tryGetExpr().traverser();
					}
					
					default:
					{
						throw SchemaException.err();
					}
				}
			}
			
			/// <summary>
			/// Only linkPath can be at its default, and it counts as default when it is eq to the
			/// shared empty link path; every other index reports false.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 2:
					{
						if (DefaultField.DEFAULT_LINKPATH_VALUE == null)
						{
							return owner.getLinkPath() == null? true: false;
						}
						return owner.getLinkPath() != null && DefaultField.DEFAULT_LINKPATH_VALUE.eq(owner.getLinkPath()) ? true : false;
					}
					
					default:
					{
						return false;
					}
				}
			}
			
			public FieldTraverser(DefaultField a)
			{
				owner = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
		}
		
	}
	#pragma warning restore 1591, 169, 1574, 162
}
