/*
 * LocalExpr is an immutable pair of a text string and a LocalExprKind, created through create and
 * changed only by setters that return new instances. create and both setters reject null, so
 * neither field is ever null. FieldTraverser exposes the fields as index 0 (text, wrapped as a
 * simple string value) and index 1 (kind). The nested Constr builds them in the same order, the
 * text through a SimpleConstr and the kind through LocalExprKind's own builder. Equality compares
 * the text by string value and the kind by its eq, and the hash is cached after first use.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LocalExpr : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(7, "Df3ftTLecqb0fGDbP5J42RluPf5zyB74GQERBeqxfcC9bHyIKc9sjv3wjz0HLTQOZ2X4aNegcljBbWx9zuVblw==", "jtstLXQ6xxEQHvv7vODiDSUh_BE=", "X1RisUpYjU-hrjWAT6Eh0Q==", "3wrrGxlLg0e2YEd7d5u6Jg==", "AAAAAQAAAAwAAAAE/////w==", "AAAAAgAAAAwAAAAMAAAADAAAAAz/////AAAADAAAAAwAAAAEAAAADAAAAAYAAAAMAAAACAAAAAwAAAAIAAAADAAAAAz/////AAAADAAAAAwAAAAEAAAADAAAAAYAAAAMAAAABAAAAAwAAAAK", "AAAAAQAAAAQAAAAtIGdlbnJhcC5maWxlZm9ybWF0LnR5cGVzLmRvY3VtZW50LkxvY2FsRXhwcgA=", "AAAAAQAAAAQAAAAtIHNjaGVtYS5ydW50aW1lLmRhdGF0eXBlcy5JbW1PYmplY3Q7c2NoZW1hLnJ1bnRpbWUudHlwZXMuU3RydWN0VmFsOwA=", "AAAABAAAACEgc2NoZW1hLnJ1bnRpbWUudHlwZXMuU2ltcGxlVHlwZVsAAAAyIHNjaGVtYS5ydW50aW1lLnR5cGVzLlR5cGU7Q2dlbnJhcC5maWxlZm9ybWF0LnR5cGVzLmRvY3VtZW50LkxvY2FsRXhwcktpbmQA");
		public const string TYPE_NAME = "LocalExpr";
		private const int TYPE_HASH = 798326752;
		/// <summary>
		/// Cached hash; 0 marks it as not computed yet.
		/// </summary>
		private int hash;
		private readonly String text;
		private readonly LocalExprKind kind;

		private LocalExpr(String text, LocalExprKind kind)
		{
			this.@hash = 0;
			this.@text = text;
			this.@kind = kind;
		}

		/// <summary>
		/// Ensures both arguments are non-null, the rule that GetHashCode and FieldTraverser rely
		/// on when they dereference text and kind without checks.
		/// </summary>
		public static LocalExpr create(String text, LocalExprKind kind)
		{
			SchemaException.ensure(text != null);
			SchemaException.ensure(kind != null);
			return new LocalExpr(text,kind);
		}

		public virtual String getText()
		{
			return this.@text;
		}

		public virtual LocalExprKind getKind()
		{
			return this.@kind;
		}

		/// <summary>
		/// Returns a new instance with the new text and an uncached hash; this instance is left
		/// unchanged.
		/// </summary>
		public virtual LocalExpr setText(String text)
		{
			SchemaException.ensure(text != null);
			return new LocalExpr(text,this.@kind);
		}

		public virtual LocalExpr setKind(LocalExprKind kind)
		{
			SchemaException.ensure(kind != null);
			return new LocalExpr(this.@text,kind);
		}

		public override bool Equals(object obj)
		{
			return obj is LocalExpr && this.@eq((LocalExpr)obj);
		}

		/// <summary>
		/// Checks null and identity first, then the text, then the kind; the kind is compared only
		/// if the texts match.
		/// </summary>
		public virtual bool eq(LocalExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return LocalExpr.@eqText(this,obj) && LocalExpr.@eqKind(this,obj);
		}

		/// <summary>
		/// Compares strings by value through String.Equals, not by reference. Two null texts would
		/// count as equal, though create keeps them non-null.
		/// </summary>
		private static bool @eqText(LocalExpr o1, LocalExpr o2)
		{
			String left = o1.@getText();
			String right = o2.@getText();
			return left == null ? right == null : right != null && left.Equals(right);
		}

		private static bool @eqKind(LocalExpr o1, LocalExpr o2)
		{
			LocalExprKind left = o1.@getKind();
			LocalExprKind right = o2.@getKind();
			return left == null ? right == null : right != null && left.eq(right);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("text=");
			sb.append(this.@getText());
			sb.append(", ");
			sb.append("kind=");
			sb.append((object)this.@getKind());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Computed on first call: XOR of TYPE_HASH with each field's hash plus a per-field
		/// constant. A zero result is stored as TYPE_HASH so that 0 keeps meaning "not computed".
		/// </summary>
		public override int GetHashCode()
		{
		    if (this.@hash == 0)
		    {
				int result = LocalExpr.TYPE_HASH;
				result ^= StringImpl.hashCode(this.@text) + -605642115;
				result ^= this.@kind.GetHashCode() + -605906716;
		        this.@hash = result != 0 ? result : LocalExpr.TYPE_HASH;
		    }
		    return this.@hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new LocalExpr.FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new LocalExpr.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.@clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private LocalExpr owner;

			/// <summary>
			/// Index 0 wraps the text in SimpleVal.createString to get a traversable value, and
			/// index 1 uses the kind's own traverser. Any other index raises SchemaException.err.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
                switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(this.@owner.@getText()));
				case 1:
					return this.@owner.@getKind().traverser();
				}
				throw SchemaException.@err();
			}

			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(LocalExpr owner)
			{
				this.@owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.@clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.@jloToString(this);
			}
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Next field index to open; next - 1 is the field that is still open.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Sub-constructors of the field being filled, non-null only while that field is open.
			/// </summary>
			private SimpleConstr textConstrOrNull;
			private LocalExprKind.Constr kindConstrOrNull;
			/// <summary>
			/// Finished values, set when disposePrevious closes each field.
			/// </summary>
			private String textVal;
			private LocalExprKind kindVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.@next = 0;
				this.@isDone = false;
				this.@textConstrOrNull = null;
				this.@kindConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new LocalExpr.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Valid only after done; the values pass through create for the null checks.
			/// </summary>
			public virtual LocalExpr dispose()
			{
				SchemaException.ensure(this.@isDone);
				return LocalExpr.create(this.@textVal,this.@kindVal);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.@clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.@jloToString(this);
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private LocalExpr.Constr owner;

				/// <summary>
				/// Closes field next - 1. For the text, the SimpleConstr's result is read back with
				/// asString; for the kind, the sub-builder's dispose gives the value. With next at
				/// 0 no field is open.
				/// </summary>
				private void @disposePrevious()
				{
					switch (this.@owner.@next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure((object)this.@owner.@textConstrOrNull != null);
						this.@owner.@textVal = this.@owner.@textConstrOrNull.dispose().asString();
						this.@owner.@textConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(this.@owner.@kindConstrOrNull != null);
						this.@owner.@kindVal = this.@owner.@kindConstrOrNull.dispose();
						this.@owner.@kindConstrOrNull = null;
						break;
					default:
						throw SchemaException.@err();
					}
				}

				/// <summary>
				/// After closing the prior field, opens index next and advances it. The first call
				/// returns a SimpleConstr for the text and the second the kind builder. A third
				/// call closes the kind, then reaches default and raises SchemaException.err with
				/// next at 3.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.@disposePrevious();
					switch (this.@owner.@next++)
					{
					case 0:
						this.@owner.@textConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(this.@owner.@textConstrOrNull);
					case 1:
						this.@owner.@kindConstrOrNull = LocalExprKind.constructor();
						return this.@owner.@kindConstrOrNull.asUntyped();
					default:
						throw SchemaException.@err();
					}
				}

				/// <summary>
				/// Advances past the current field but always ends in SchemaException.err, so
				/// neither field can be skipped.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.@disposePrevious();
					this.@owner.@next++;
					throw SchemaException.@err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.@err();
				}

				/// <summary>
				/// Requires both fields opened (next is 2) and no earlier done. It closes the
				/// still-open kind field before marking the builder finished.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.@owner.@isDone);
					SchemaException.ensure(this.@owner.@next == 2);
					this.@disposePrevious();
					this.@owner.@isDone = true;
				}

				public FieldConstr(LocalExpr.Constr owner)
				{
					this.@owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.@clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.@jloToString(this);
				}
			}
		}
	}
}
