/*
 * Holds an immutable pair of a clipboard data context and an RSContent. Both must be non-null,
 * which create and each setter check, and the setters return a new instance instead of changing
 * this one. Equality compares both fields through their own eq methods, and the hash is computed
 * once and then cached. The nested Constr builds an instance one field at a time: a caller asks
 * FieldConstr for the context constructor, then the content constructor, then calls done, and only
 * then does dispose return the object. FieldTraverser reads the same two fields by index, 0 for
 * the context and 1 for the content.
 */
using System.ComponentModel;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.document;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.clipboard
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ContentClipboard : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(ContentClipboard));

		public const string TYPE_NAME = "ContentClipboard";

		private const int TYPE_HASH = -324270787;

		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0
		/// here.
		/// </summary>
		private int hash;

		private readonly ClipboardDataContextOld context;

		private readonly RSContent content;

		/// <summary>
		/// Private, so instances come only through create, the setters or Constr.dispose, all of
		/// which check both values for null first.
		/// </summary>
		private ContentClipboard(ClipboardDataContextOld context, RSContent content)
		{
			hash = 0;
			this.context = context;
			this.content = content;
		}

		/// <summary>
		/// Rejects a null context or content through SchemaException.ensure before building the
		/// instance.
		/// </summary>
		public static ContentClipboard create(ClipboardDataContextOld context, RSContent content)
		{
			SchemaException.ensure(context != null);
			SchemaException.ensure(content != null);
			return new ContentClipboard(context, content);
		}

		public virtual ClipboardDataContextOld getContext()
		{
			return context;
		}

		public virtual RSContent getContent()
		{
			return content;
		}

		/// <summary>
		/// Returns a new instance with only the context replaced; the content reference is passed
		/// on unchanged from this one.
		/// </summary>
		public virtual ContentClipboard setContext(ClipboardDataContextOld context)
		{
			SchemaException.ensure(context != null);
			return new ContentClipboard(context, content);
		}

		public virtual ContentClipboard setContent(RSContent content)
		{
			SchemaException.ensure(content != null);
			return new ContentClipboard(context, content);
		}

		public override bool Equals(object obj)
		{
			return obj is ContentClipboard && this.eq((ContentClipboard)obj);
		}

		/// <summary>
		/// Identical references match at once; otherwise the context is compared first, so a
		/// context mismatch skips the content comparison.
		/// </summary>
		public virtual bool eq(ContentClipboard obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return ContentClipboard.eqContext(this, obj) && ContentClipboard.eqContent(this, obj);
		}

		/// <summary>
		/// Two null contexts count as equal and one null as unequal; otherwise the context's own eq
		/// decides.
		/// </summary>
		private static bool eqContext(ContentClipboard o1, ContentClipboard o2)
		{
			ClipboardDataContextOld context = o1.getContext();
			ClipboardDataContextOld context2 = o2.getContext();
			if (context == null)
			{
				return context2 == null;
			}
			return context2 != null && context.eq(context2);
		}

		private static bool eqContent(ContentClipboard o1, ContentClipboard o2)
		{
			RSContent content = o1.getContent();
			RSContent content2 = o2.getContent();
			if (content == null)
			{
				return content2 == null;
			}
			return content2 != null && content.eq(content2);
		}

		public override string ToString()
		{
			StringBuilder stringBuffer = new StringBuilder();
			stringBuffer.Append("{");
			stringBuffer.Append("context=");
			stringBuffer.Append(this.getContext());
			stringBuffer.Append(", ");
			stringBuffer.Append("content=");
			stringBuffer.Append(this.getContent());
			stringBuffer.Append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Starts from the type constant and XORs in each field's hash plus a fixed per-field
		/// offset. If the result comes out 0, TYPE_HASH is stored instead, so the zero check on the
		/// next call still sees a computed value and does not recompute.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = TYPE_HASH;
				num ^= this.context.GetHashCode() + -1452140961;
				num ^= this.content.GetHashCode() + -1452141271;
				this.hash = ((num != 0) ? num : TYPE_HASH);
			}
			return this.hash;
		}

		/// <summary>
		/// Lets schema code walk the two fields by index through a FieldTraverser over this
		/// instance.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser)new ContentClipboard.FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static ContentClipboard.Constr constructor()
		{
			return new ContentClipboard.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Count of field constructors handed out so far; nextFieldConstr and done use it to
			/// pick the next field and the one to finalize.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Pending constructor for the context, non-null only between the nextFieldConstr call
			/// that made it and the following disposePrevious.
			/// </summary>
			private ClipboardDataContextOld.Constr contextConstrOrNull;

			private RSContent.Constr contentConstrOrNull;

			/// <summary>
			/// Finished field values, filled in by disposePrevious and read by dispose.
			/// </summary>
			private ClipboardDataContextOld contextVal;

			private RSContent contentVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.contextConstrOrNull = null;
				this.contentConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr)new ContentClipboard.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Allowed only after FieldConstr.done has set isDone; create then checks again that
			/// both values were set.
			/// </summary>
			public virtual ContentClipboard dispose()
			{
				SchemaException.ensure(this.isDone);
				return ContentClipboard.create(this.contextVal, this.contentVal);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(32), InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private ContentClipboard.Constr constr;

				/// <summary>
				/// Finalizes the constructor handed out by the last nextFieldConstr call, found at
				/// index next - 1. When next is 0, nothing has been handed out yet, so nothing
				/// happens.
				/// </summary>
				private void disposePrevious()
				{
					int num = this.constr.next - 1;
					if (num != -1)
					{
						switch (num)
						{
						case 0:
							SchemaException.ensure(this.constr.contextConstrOrNull != null);
							this.constr.contextVal = this.constr.contextConstrOrNull.dispose();
							this.constr.contextConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(this.constr.contentConstrOrNull != null);
							this.constr.contentVal = this.constr.contentConstrOrNull.dispose();
							this.constr.contentConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Trace: the first call, with next 0, finalizes nothing, returns a context
				/// constructor and sets next to 1. The second call stores the context in
				/// contextVal, returns a content constructor and sets next to 2. A third call
				/// finalizes the content and then throws, since index 2 has no field.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int num = this.constr.next;
					this.constr.next = num + 1;
					if (num != 0)
					{
						if (num != 1)
						{
							throw SchemaException.err();
						}
						this.constr.contentConstrOrNull = RSContent.constructor();
						return this.constr.contentConstrOrNull.asUntyped();
					}
					else
					{
						this.constr.contextConstrOrNull = ClipboardDataContextOld.constructor();
						return this.constr.contextConstrOrNull.asUntyped();
					}
				}

				/// <summary>
				/// Neither field is optional, so this always ends in a SchemaException, after
				/// finalizing the previous field and advancing next.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.constr.next = this.constr.next + 1;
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
				/// Needs exactly two nextFieldConstr calls first. It then finalizes the content
				/// constructor and marks the builder complete so dispose may run; a second done is
				/// rejected.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.constr.isDone);
					SchemaException.ensure(this.constr.next == 2);
					this.disposePrevious();
					this.constr.isDone = true;
				}

				public FieldConstr(ContentClipboard.Constr constr)
				{
					this.constr = constr;
					if (constr == null)
					{
						ObjectImpl.getClass(constr);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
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
		}

		[JavaFlags(32), InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private ContentClipboard clipboard;

			/// <summary>
			/// Index 0 is the context and 1 the content, the same order in which FieldConstr hands
			/// out constructors; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return this.clipboard.getContext().traverser();
				case 1:
					return this.clipboard.getContent().traverser();
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Always false, since neither field has a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(ContentClipboard clipboard)
			{
				this.clipboard = clipboard;
				if (clipboard == null)
				{
					ObjectImpl.getClass(clipboard);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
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
	}
}
