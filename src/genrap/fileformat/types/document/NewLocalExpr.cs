/*
 * NewLocalExpr is an immutable record with two required fields, text and kind (a
 * NewLocalExprKind), and setters that return modified copies. Constr builds it field by field
 * through StructConstrImpl. Each nextFieldConstr call finishes the previous field's inner
 * constructor and opens the next, always text first and then kind. done finishes the last field,
 * and dispose creates the record. StructTraverserImpl exposes the same two fields by index, and
 * equality and the cached hash both cover the two fields.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NewLocalExpr : ImmObject
	{
		/// <summary>
		/// Built directly from this class's runtime type.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(NewLocalExpr));

		private const int TYPE_HASH = -736887200;

		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		public new const string TYPE_NAME = "NewLocalExpr";

		private readonly string text;

		private readonly NewLocalExprKind kind;
		private NewLocalExpr(string text, NewLocalExprKind kind)
		{
			hash = 0;
			this.text = text;
			this.kind = kind;
		}

		/// <summary>
		/// Both fields are required; a null for either fails the check. The private constructor
		/// does not check, so create and the setters do it themselves.
		/// </summary>
		public static NewLocalExpr create(string text, NewLocalExprKind kind)
		{
			SchemaException.ensure(text != null);
			SchemaException.ensure(kind != null);
			return new NewLocalExpr(text, kind);
		}

		public virtual string getText()
		{
			return text;
		}

		public virtual NewLocalExprKind getKind()
		{
			return kind;
		}

		/// <summary>
		/// Returns a new record with the new text and the same kind; this instance is unchanged.
		/// </summary>
		public virtual NewLocalExpr setText(string text)
		{
			SchemaException.ensure(text != null);
			return new NewLocalExpr(text, kind);
		}

		public virtual NewLocalExpr setKind(NewLocalExprKind kind)
		{
			SchemaException.ensure(kind != null);
			return new NewLocalExpr(text, kind);
		}

		public override bool Equals(object obj)
		{
			if (obj is NewLocalExpr && eq((NewLocalExpr)obj))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Checks reference identity first, then compares text and kind in turn.
		/// </summary>
		public virtual bool eq(NewLocalExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (eqText(this, obj) && eqKind(this, obj))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static bool eqText(NewLocalExpr o1, NewLocalExpr o2)
		{
			string s1 = o1.getText();
			string s2 = o2.getText();
			// The both-null case cannot arise for records built through create or the setters,
			// because both reject null.
			if (s1 != null && s2 != null && StringImpl.equals(s1, s2) || s1 == null && s2 == null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static bool eqKind(NewLocalExpr o1, NewLocalExpr o2)
		{
			NewLocalExprKind o1_1 = o1.getKind();
			NewLocalExprKind o2_1 = o2.getKind();
			// Kinds are compared with NewLocalExprKind's own eq.
			if (o1_1 != null && o2_1 != null && o1_1.eq(o2_1) || o1_1 == null && o2_1 == null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("text=");
			buf.append(getText());
			buf.append(", ");
			buf.append("kind=");
			buf.append(getKind());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Starts from the type constant and XORs in each field's hash, each offset by its own
		/// constant. A zero result becomes the type constant so the cache test still works.
		/// kind.GetHashCode relies on kind being non-null, which create guarantees.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int localHash = -736887200;
				localHash ^= StringImpl.hashCode(text) + -605642115;
				localHash ^= kind.GetHashCode() + -605906716;
				hash = ((localHash != 0) ? localHash : -736887200);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}
		[JavaFlags(25)]
		public static new Constr constructor()
		{
			return new Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// textVal and kindVal hold finished field values; the OrNull fields hold the inner
			/// constructor of the field that is currently open.
			/// </summary>
			private string textVal;

			private SimpleConstr textConstrOrNull;
			private NewLocalExprKind kindVal;

			private NewLocalExprKind.Constr kindConstrOrNull;

			/// <summary>
			/// Index of the next field to open; after k nextFieldConstr calls it equals k, so next
			/// - 1 is the field currently open.
			/// </summary>
			private int next;

			private bool isDone;
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				textConstrOrNull = null;
				kindConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			/// <summary>
			/// Allowed only after done; it goes through create, so the null checks apply to the
			/// collected values.
			/// </summary>
			public virtual NewLocalExpr dispose()
			{
				SchemaException.ensure(isDone);
				return NewLocalExpr.create(textVal, kindVal);
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class StructConstrImpl : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Finishes field next - 1. At -1 nothing is open yet; at 0 the text value is
				/// converted to a string; at 1 kind is stored. The inner constructor is then
				/// cleared, so finishing the same field twice fails the check. Example: after the
				/// first nextFieldConstr, next is 1, so the second call finishes text before
				/// opening kind.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case -1: 
						return;

					case 0: 
						SchemaException.ensure(owner.textConstrOrNull != null);
						owner.textVal = owner.textConstrOrNull.dispose().asString();
						owner.textConstrOrNull = null;
						break;
					case 1: 
						SchemaException.ensure(owner.kindConstrOrNull != null);
						owner.kindVal = owner.kindConstrOrNull.dispose();
						owner.kindConstrOrNull = null;
						break;
					default: 
						throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: the switch sees the old index, so the first call opens text
					// (0) and leaves next at 1.
					switch (owner.next++)
					{
					case 0: 
						owner.textConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.textConstrOrNull);
					case 1: 
						owner.kindConstrOrNull = NewLocalExprKind.constructor();
						return owner.kindConstrOrNull.asUntyped();
					default: 
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Both fields are required, so this always ends in an error, after finishing the
				/// open field and advancing next.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}

				/// <summary>
				/// No field has a default value, so skipping one is always an error.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Needs both fields opened (next == 2) and done not yet called; finishes kind
				/// before marking the record done.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.isDone == false);
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}

				[JavaFlags(0)]
				public StructConstrImpl(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
					return;
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class StructTraverserImpl : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private NewLocalExpr owner;

			/// <summary>
			/// Index 0 gives the text wrapped as a string simple value, index 1 gives the kind's
			/// own traverser, and any other index fails.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int num = fieldIndex;
				switch (num)
				{
				case 0: 
					return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(owner.getText()));
				case 1: 
					return owner.getKind().traverser();
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// No field has a default, so this is always false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(0)]
			public StructTraverserImpl(NewLocalExpr owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
				return;
			}
		}
	}
}
