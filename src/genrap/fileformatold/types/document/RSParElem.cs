/*
 * Holds an immutable pairing of an RSFont with an RSParElemKind and lets schema code read and
 * build it. create and both setters reject null and return new objects. Equality compares font,
 * then kind, with their own eq, and the hash is cached after first use. Building goes through
 * Constr, whose FieldConstr needs both fields built by nested builders in order, font then kind;
 * neither field can be skipped. FieldTraverser reads the fields by index 0 and 1 and reports
 * neither as default.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
	public class RSParElem : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSParElem));

		public const String TYPE_NAME = "RSParElem";

		private const int TYPE_HASH = 1607281231;

		/// <summary>
		/// Cached hash where 0 means not yet computed; GetHashCode replaces a computed 0 with
		/// TYPE_HASH.
		/// </summary>
		private int hash;

		private readonly RSFont font;

		private readonly RSParElemKind kind;

		private RSParElem(RSFont font, RSParElemKind kind)
		{
			this.hash = 0;
			this.font = font;
			this.kind = kind;
		}

		/// <summary>
		/// Both parts are required, and each is checked with SchemaException.ensure.
		/// </summary>
		public static RSParElem create(RSFont font, RSParElemKind kind)
		{
			SchemaException.ensure(font != null);
			SchemaException.ensure(kind != null);
			return new RSParElem(font, kind);
		}

		public virtual RSFont getFont()
		{
			return this.font;
		}

		public virtual RSParElemKind getKind()
		{
			return this.kind;
		}

		/// <summary>
		/// Both setters return a copy with one part replaced; this object never changes.
		/// </summary>
		public virtual RSParElem setFont(RSFont font)
		{
			SchemaException.ensure(font != null);
			return new RSParElem(font, this.kind);
		}

		public virtual RSParElem setKind(RSParElemKind kind)
		{
			SchemaException.ensure(kind != null);
			return new RSParElem(this.font, kind);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSParElem && this.eq((RSParElem)obj);
		}

		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise it compares font first
		/// and compares kind only if the fonts match.
		/// </summary>
		public virtual bool eq(RSParElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (((Object)(this)) == ((Object)obj))
			{
				return true;
			}
			return RSParElem.eqFont(this, obj) && RSParElem.eqKind(this, obj);
		}

		/// <summary>
		/// Two null fonts count as equal and one null font as unequal; otherwise RSFont.eq decides.
		/// eqKind applies the same rule with RSParElemKind.eq.
		/// </summary>
		private static bool eqFont(RSParElem o1, RSParElem o2)
		{
			RSFont o3 = o1.getFont();
			RSFont o4 = o2.getFont();
			if (o3 == null)
			{
				if (o4 != null)
				{
					return false;
				}
			}
			else if (o4 == null || !o3.eq(o4))
			{
				return false;
			}
			return true;
		}

		private static bool eqKind(RSParElem o1, RSParElem o2)
		{
			RSParElemKind o3 = o1.getKind();
			RSParElemKind o4 = o2.getKind();
			if (o3 == null)
			{
				if (o4 != null)
				{
					return false;
				}
			}
			else if (o4 == null || !o3.eq(o4))
			{
				return false;
			}
			return true;
		}

		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("font=");
			stringBuffer.append(this.getFont());
			stringBuffer.append(", ");
			stringBuffer.append("kind=");
			stringBuffer.append(this.getKind());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// XORs each part's hash, plus a per-field constant, into TYPE_HASH. A result of 0 is
		/// stored as TYPE_HASH so the cache is not read as empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 1607281231;
				num ^= -606049889 + this.font.GetHashCode();
				num ^= -605906716 + this.kind.GetHashCode();
				this.hash = ((num != 0) ? num : 1607281231);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSParElem.FieldTraverser(this));
		}

		public static RSParElem.Constr constructor()
		{
			return new RSParElem.Constr();
		}

		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builds an RSParElem in order: nextFieldConstr for font, nextFieldConstr for kind, then
		/// done, then dispose. next counts the steps taken, from 0 to 2.
		/// </summary>
		public class Constr
		{
			private int next;

			private bool isDone;

			private RSFont.Constr fontConstrOrNull;

			private RSParElemKind.Constr kindConstrOrNull;

			private RSFont fontVal;

			private RSParElemKind kindVal;

			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.fontConstrOrNull = null;
				this.kindConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			public virtual RSParElem dispose()
			{
				SchemaException.ensure(this.isDone);
				return RSParElem.create(this.fontVal, this.kindVal);
			}

			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Finalises the nested builder for index next - 1. Every field stepped into here
				/// has a nested builder, so a missing one fails the check. When next is 0 there is
				/// nothing to finalise, and any index other than 0 or 1 throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
					case -1:
						return;
					case 0:
						SchemaException.ensure(this.owner.fontConstrOrNull != null);
						this.owner.fontVal = this.owner.fontConstrOrNull.dispose();
						this.owner.fontConstrOrNull = null;
						return;
					case 1:
						SchemaException.ensure(this.owner.kindConstrOrNull != null);
						this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
						this.owner.kindConstrOrNull = null;
						return;
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// For example, with next at 1 the font builder is disposed into fontVal, next
				/// becomes 2 and a new kind builder is returned. A third call throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int num = this.owner.next++;
					int num2 = num;
					switch (num2)
					{
					case 0:
						this.owner.fontConstrOrNull = RSFont.constructor();
						return this.owner.fontConstrOrNull.asUntyped();
					case 1:
						this.owner.kindConstrOrNull = RSParElemKind.constructor();
						return this.owner.kindConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// This always throws after advancing, and skipNextDefField throws outright, so
				/// both fields must go through nextFieldConstr.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.owner.next++;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Passes only once, and only after both fields were started; it then finalises
				/// kind.
				/// </summary>
				public virtual void done()
				{
					bool flag = true;
					SchemaException.ensure(this.owner.isDone ^ flag);
					SchemaException.ensure(this.owner.next == 2);
					this.disposePrevious();
					this.owner.isDone = flag;
				}

				public FieldConstr(Constr owner)
				{
					this.owner = owner;
				}

				public virtual Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		public class FieldTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSParElem owner;

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int num = fieldIndex;
				switch (num)
				{
				case 0:
					return this.owner.getFont().traverser();
				case 1:
					return this.owner.getKind().traverser();
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default, so this returns false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(RSParElem owner)
			{
				this.owner = owner;
			}

			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
