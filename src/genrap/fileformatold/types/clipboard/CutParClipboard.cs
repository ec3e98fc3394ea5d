/*
 * Holds an immutable pair of a ClipboardDataContextOld and an RSContent. Create and the setters
 * reject null, and each setter returns a fresh instance. Eq compares the context and then the
 * content, and GetHashCode caches its result in the hash field. Building goes through Constr and
 * its FieldConstr: request the context constructor, then the content constructor, then call done,
 * and finally dispose, which hands the two finished values to create. FieldTraverser reads the
 * fields back by the same indexes, 0 and 1.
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
	public class CutParClipboard : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(CutParClipboard));

		public const string TYPE_NAME = "CutParClipboard";

		private const int TYPE_HASH = -2062111433;

		/// <summary>
		/// Lazily filled hash; the value 0 marks it as not computed yet.
		/// </summary>
		private int hash;

		private readonly ClipboardDataContextOld context;

		private readonly RSContent content;

		/// <summary>
		/// Only create, the setters and Constr.dispose reach this constructor, and each of them
		/// checks for null first.
		/// </summary>
		private CutParClipboard(ClipboardDataContextOld context, RSContent content)
		{
			hash = 0;
			this.context = context;
			this.content = content;
		}

		public static CutParClipboard create(ClipboardDataContextOld context, RSContent content)
		{
			SchemaException.ensure(context != null);
			SchemaException.ensure(content != null);
			return new CutParClipboard(context, content);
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
		/// Builds a new instance with the given context and this instance's content reference; this
		/// instance is left as it was.
		/// </summary>
		public virtual CutParClipboard setContext(ClipboardDataContextOld context)
		{
			SchemaException.ensure(context != null);
			return new CutParClipboard(context, content);
		}

		public virtual CutParClipboard setContent(RSContent content)
		{
			SchemaException.ensure(content != null);
			return new CutParClipboard(context, content);
		}

		public override bool Equals(object obj)
		{
			return obj is CutParClipboard && this.eq((CutParClipboard)obj);
		}

		/// <summary>
		/// Returns false for null and true for the same reference; otherwise both fields must
		/// match, and the content is compared only if the contexts match.
		/// </summary>
		public virtual bool eq(CutParClipboard obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return CutParClipboard.eqContext(this, obj) && CutParClipboard.eqContent(this, obj);
		}

		private static bool eqContext(CutParClipboard o1, CutParClipboard o2)
		{
			ClipboardDataContextOld context = o1.getContext();
			ClipboardDataContextOld context2 = o2.getContext();
			if (context == null)
			{
				return context2 == null;
			}
			return context2 != null && context.eq(context2);
		}

		/// <summary>
		/// Null on both sides counts as equal and null on one side as unequal; otherwise the
		/// decision goes to RSContent.eq.
		/// </summary>
		private static bool eqContent(CutParClipboard o1, CutParClipboard o2)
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
		/// XORs the hash of each field, shifted by a fixed offset, into TYPE_HASH. A zero result is
		/// replaced by TYPE_HASH so the cache is never left at the "not computed" value.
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

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser)new CutParClipboard.FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static CutParClipboard.Constr constructor()
		{
			return new CutParClipboard.Constr();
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
			/// Counts field constructors handed out. It is 0 before the first nextFieldConstr call
			/// and must be 2 when done is called.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Holds the in-progress context builder until the next disposePrevious turns it into
			/// contextVal and clears it.
			/// </summary>
			private ClipboardDataContextOld.Constr contextConstrOrNull;

			private RSContent.Constr contentConstrOrNull;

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
				return new UntypedConstr((StructConstr)new CutParClipboard.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Throws unless done has completed; create then checks that both values are present.
			/// </summary>
			public virtual CutParClipboard dispose()
			{
				SchemaException.ensure(this.isDone);
				return CutParClipboard.create(this.contextVal, this.contentVal);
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
				private CutParClipboard.Constr constr;

				/// <summary>
				/// Works on the field handed out just before, at index next - 1. An index of -1
				/// means no field has started, so there is nothing to finish.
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
				/// Trace: with next 0, the context constructor comes back and next becomes 1. With
				/// next 1, the context is finalized, the content constructor comes back and next
				/// becomes 2. With next 2, the content is finalized and then a SchemaException is
				/// thrown.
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
				/// Both fields are required, so after finishing the previous field and advancing
				/// next, this always throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.constr.next = this.constr.next + 1;
					throw SchemaException.err();
				}

				/// <summary>
				/// Neither field has a default, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Must follow exactly two nextFieldConstr calls and may run only once. It
				/// finalizes the content so that dispose can build the instance.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.constr.isDone);
					SchemaException.ensure(this.constr.next == 2);
					this.disposePrevious();
					this.constr.isDone = true;
				}

				public FieldConstr(CutParClipboard.Constr constr)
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
			private CutParClipboard clipboard;

			/// <summary>
			/// Field order matches FieldConstr: 0 gives the context's traverser and 1 the
			/// content's; any other index throws.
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
			/// No field of this type has a default, so every index gives false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(CutParClipboard clipboard)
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
