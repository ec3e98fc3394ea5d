/*
 * Holds an immutable chart modifier record of four parts: a title string, an expression, a
 * condition selection and a style modifier. None of the four may be null. Every setter returns a
 * fresh instance instead of changing this one, and equality and the cached hash are built field by
 * field from the parts. The nested Constr builds an instance step by step from field constructors
 * handed out in a fixed order (title, expression, selection, modifier). FieldTraverser exposes the
 * same four fields by index, in that same order, for reading.
 */
using System;
using System.Text;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.fileformat.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVChartModifier : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSVChartModifier));

		public const System.String TYPE_NAME = "RSVChartModifier";

		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 291303584;

		/// <summary>
		/// Lazily computed hash cache, where zero means not yet computed; this is why GetHashCode
		/// never stores zero.
		/// </summary>
		private int hash;

		private readonly System.String title;

		private readonly Expr expr;

		private readonly RSVChartCondSel selection;

		private readonly RSStyleModifier modifier;

		/// <summary>
		/// Stores the parts without any checks; outside callers reach it only through create or a
		/// setter, which reject null parts first.
		/// </summary>
		private RSVChartModifier(System.String title, Expr expr, RSVChartCondSel selection, RSStyleModifier modifier)
			: base()
		{
			this.hash = 0;
			this.title = title;
			this.expr = expr;
			this.selection = selection;
			this.modifier = modifier;
		}

		/// <summary>
		/// Single public entry point for new instances: each part must be non-null, or the ensure
		/// check fails before anything is built.
		/// </summary>
		public static RSVChartModifier create(System.String title, Expr expr, RSVChartCondSel selection, RSStyleModifier modifier)
		{
			SchemaException.ensure(!(title == null));
			SchemaException.ensure(!(expr == null));
			SchemaException.ensure(!(selection == null));
			SchemaException.ensure(!(modifier == null));
			return new RSVChartModifier(title, expr, selection, modifier);
		}

		public virtual System.String getTitle()
		{
			return title;
		}

		public virtual Expr getExpr()
		{
			return expr;
		}

		public virtual RSVChartCondSel getSelection()
		{
			return selection;
		}

		public virtual RSStyleModifier getModifier()
		{
			return modifier;
		}

		/// <summary>
		/// Copy-on-write: returns a new record with only the title replaced and leaves this one
		/// unchanged. The new record starts with hash 0, so it computes its own hash. The other
		/// setters follow the same pattern.
		/// </summary>
		public virtual RSVChartModifier setTitle(System.String title)
		{
			SchemaException.ensure(!(title == null));
			return new RSVChartModifier(title, expr, selection, modifier);
		}

		public virtual RSVChartModifier setExpr(Expr expr)
		{
			SchemaException.ensure(!(expr == null));
			return new RSVChartModifier(title, expr, selection, modifier);
		}

		public virtual RSVChartModifier setSelection(RSVChartCondSel selection)
		{
			SchemaException.ensure(!(selection == null));
			return new RSVChartModifier(title, expr, selection, modifier);
		}

		public virtual RSVChartModifier setModifier(RSStyleModifier modifier)
		{
			SchemaException.ensure(!(modifier == null));
			return new RSVChartModifier(title, expr, selection, modifier);
		}

		public  override System.Boolean Equals(System.Object obj)
		{
			return (((System.Object)(obj) is RSVChartModifier) && eq((RSVChartModifier)(System.Object)(obj)));
		}

		/// <summary>
		/// A reference match returns true at once. Otherwise all four parts must match: the title
		/// by string equality and the other parts through their own eq methods.
		/// </summary>
		public virtual System.Boolean eq(RSVChartModifier obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this==obj)
			{
				return true;
			}
			return eqTitle(this, obj) && eqExpr(this, obj) && eqSelection(this, obj) && eqModifier(this, obj);
		}

		/// <summary>
		/// Treats two null titles as equal and a single null as unequal, and only then compares by
		/// value.
		/// </summary>
		private static System.Boolean eqTitle(RSVChartModifier o1, RSVChartModifier o2)
		{
			System.String value = o1.getTitle();
			System.String o = o2.getTitle();
			if (value == null)
			{
				return o == null;
			}
			if (o == null || !value.Equals(o))
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqExpr(RSVChartModifier o1, RSVChartModifier o2)
		{
			Expr value = o1.getExpr();
			Expr o = o2.getExpr();
			if (value == null)
			{
				return o == null;
			}
			if (o == null || !value.eq(o))
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqSelection(RSVChartModifier o1, RSVChartModifier o2)
		{
			RSVChartCondSel value = o1.getSelection();
			RSVChartCondSel o = o2.getSelection();
			if (value == null)
			{
				return o == null;
			}
			if (o == null || !value.eq(o))
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqModifier(RSVChartModifier o1, RSVChartModifier o2)
		{
			RSStyleModifier value = o1.getModifier();
			RSStyleModifier o = o2.getModifier();
			if (value == null)
			{
				return o == null;
			}
			if (o == null || !value.eq(o))
			{
				return false;
			}
			return true;
		}

		public  override System.String ToString()
		{
			System.Text.StringBuilder stringBuffer = new System.Text.StringBuilder();
			stringBuffer.Append("{");
			stringBuffer.Append("title=");
			stringBuffer.Append(getTitle());
			stringBuffer.Append(", ");
			stringBuffer.Append("expr=");
			stringBuffer.Append(getExpr());
			stringBuffer.Append(", ");
			stringBuffer.Append("selection=");
			stringBuffer.Append(getSelection());
			stringBuffer.Append(", ");
			stringBuffer.Append("modifier=");
			stringBuffer.Append(getModifier());
			stringBuffer.Append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Mixes each part's hash, offset by its own constant, into TYPE_HASH by XOR and caches the
		/// result. If the mix comes out exactly zero, TYPE_HASH is stored instead. That keeps zero
		/// in hash meaning "not computed" and stops the work from repeating on every call.
		/// </summary>
		public  override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// StringImpl.hashCode gives the title's string hash; the other parts use their own
				// GetHashCode.
				h = h ^ (StringImpl.hashCode(title) + -1594921208);
				h = h ^ (expr.GetHashCode() + -606070971);
				h = h ^ (selection.GetHashCode() + -952244676);
				h = h ^ (modifier.GetHashCode() + -2114897881);
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Wraps a FieldTraverser so that schema-driven code can walk the four fields by index.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSVChartModifier.FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static RSVChartModifier.Constr constructor()
		{
			return new RSVChartModifier.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Incremental builder: the caller asks FieldConstr for each field in turn, fills the
		/// returned sub-constructor, then calls done; only after that does dispose yield the
		/// record. FieldConstr shares the cursor next and the pending sub-constructors through
		/// owner.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out, 0 through 3; it reaches 4 once all fields have
			/// been requested.
			/// </summary>
			private System.Int32 next;

			private System.Boolean isDone;

			/// <summary>
			/// Sub-constructor for the field now being filled. It is set when the field is handed
			/// out and cleared once its value moves into the matching Val field.
			/// </summary>
			private SimpleConstr titleConstrOrNull;

			private Expr.Constr exprConstrOrNull;

			private RSVChartCondSel.Constr selectionConstrOrNull;

			private RSStyleModifier.Constr modifierConstrOrNull;

			private System.String titleVal;

			private Expr exprVal;

			private RSVChartCondSel selectionVal;

			private RSStyleModifier modifierVal;

			[JavaFlags(2)]
			public Constr()
				: base()
			{
				this.next = 0;
				this.isDone = false;
				this.titleConstrOrNull = null;
				this.exprConstrOrNull = null;
				this.selectionConstrOrNull = null;
				this.modifierConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSVChartModifier.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Valid only after done; create then checks again that all four collected values are
			/// non-null.
			/// </summary>
			public virtual RSVChartModifier dispose()
			{
				SchemaException.ensure(this.isDone);
				return RSVChartModifier.create(this.titleVal, this.exprVal, this.selectionVal, this.modifierVal);
			}

			[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public  override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute][JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")][JavaFlags(32)]
			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
				private RSVChartModifier.Constr owner;

				/// <summary>
				/// Finishes the field handed out last, at index next - 1, by disposing its
				/// sub-constructor into the stored value and clearing it. When next is 0 nothing
				/// has been handed out yet, which is the -1 case. An index past 3 throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case -1:
						break;
					case 0:
						SchemaException.ensure(!((System.Object)owner.titleConstrOrNull == null));
						owner.titleVal = owner.titleConstrOrNull.dispose().asString();
						owner.titleConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(!(owner.exprConstrOrNull == null));
						owner.exprVal = owner.exprConstrOrNull.dispose();
						owner.exprConstrOrNull = null;
						break;
					case 2:
						SchemaException.ensure(!(owner.selectionConstrOrNull == null));
						owner.selectionVal = owner.selectionConstrOrNull.dispose();
						owner.selectionConstrOrNull = null;
						break;
					case 3:
						SchemaException.ensure(!(owner.modifierConstrOrNull == null));
						owner.modifierVal = owner.modifierConstrOrNull.dispose();
						owner.modifierConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Each call first closes the previous field, then opens the field at next and
				/// advances next. For example, the first call sees next 0, disposes nothing,
				/// returns a title constructor and leaves next at 1. The second call disposes the
				/// title into titleVal, returns an expression constructor and leaves next at 2. A
				/// fifth call closes the modifier, then finds index 4 and throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (owner.next++)
					{
					case 0:
						owner.titleConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.titleConstrOrNull);
					case 1:
						owner.exprConstrOrNull = Expr.constructor();
						return owner.exprConstrOrNull.asUntyped();
					case 2:
						owner.selectionConstrOrNull = RSVChartCondSel.constructor();
						return owner.selectionConstrOrNull.asUntyped();
					case 3:
						owner.modifierConstrOrNull = RSStyleModifier.constructor();
						return owner.modifierConstrOrNull.asUntyped();
					default:break;
					}
					throw SchemaException.err();
				}

				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires all four fields to have been requested and done not to have been called
				/// before. It then closes the last field, the modifier, so that dispose can build
				/// the record.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 4);
					this.disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(RSVChartModifier.Constr owner)
					: base()
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public  override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[InnerAttribute][JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")][JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
			private RSVChartModifier owner;

			/// <summary>
			/// Field indices follow the order in which Constr hands fields out. The title is
			/// wrapped as a simple string value, while the other parts supply their own traversers.
			/// Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(owner.getTitle()));
				case 1:
					return owner.getExpr().traverser();
				case 2:
					return owner.getSelection().traverser();
				case 3:
					return owner.getModifier().traverser();
				default:break;
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// Returns false for every index, so every field is treated as explicitly present.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}

			public FieldTraverser(RSVChartModifier owner)
				: base()
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public  override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
