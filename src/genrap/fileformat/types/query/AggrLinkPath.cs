/*
 * Represents an immutable pair of a LinkPath and an AggrFunction, both of which create and the
 * setters require to be non-null. The setters return a new instance instead of changing the
 * receiver, and equality and hashing combine the two fields. The nested Constr assembles a value
 * in field order: its FieldConstr opens a constructor for linkPath, then one for aggrKind, and
 * finishes each when the next is opened or when done is called. dispose then builds the result
 * through create. FieldTraverser exposes the two fields by index 0 and 1 in the same order.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using genrap.fileformat.types.expr;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;

namespace genrap.fileformat.types.query
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AggrLinkPath : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(AggrLinkPath));

		public const string TYPE_NAME = "AggrLinkPath";

		private const int TYPE_HASH = 1999321616;

		/// <summary>
		/// Cached hash code; 0 means not computed yet.
		/// </summary>
		private int hash;

		private readonly LinkPath linkPath;

		private readonly AggrFunction aggrKind;

		private AggrLinkPath(LinkPath linkPath, AggrFunction aggrKind)
		{
			hash = 0;
			this.linkPath = linkPath;
			this.aggrKind = aggrKind;
		}

		public static AggrLinkPath create(LinkPath linkPath, AggrFunction aggrKind)
		{
			SchemaException.ensure(linkPath != null);
			SchemaException.ensure(aggrKind != null);
			return new AggrLinkPath(linkPath, aggrKind);
		}

		public virtual LinkPath getLinkPath()
		{
			return linkPath;
		}

		public virtual AggrFunction getAggrKind()
		{
			return aggrKind;
		}

		public virtual AggrLinkPath setLinkPath(LinkPath linkPath)
		{
			SchemaException.ensure(linkPath != null);
			return new AggrLinkPath(linkPath, aggrKind);
		}

		public virtual AggrLinkPath setAggrKind(AggrFunction aggrKind)
		{
			SchemaException.ensure(aggrKind != null);
			return new AggrLinkPath(linkPath, aggrKind);
		}

		public override bool Equals(object obj)
		{
			return obj is AggrLinkPath && eq((AggrLinkPath)obj);
		}

		/// <summary>
		/// True only when both fields compare equal with their own eq; a reference to the same
		/// instance returns true at once.
		/// </summary>
		public virtual bool eq(AggrLinkPath obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqLinkPath(this, obj) && eqAggrKind(this, obj);
		}

		private static bool eqLinkPath(AggrLinkPath o1, AggrLinkPath o2)
		{
			LinkPath linkPath = o1.getLinkPath();
			LinkPath linkPath2 = o2.getLinkPath();
			if (linkPath == null)
			{
				return linkPath2 == null;
			}
			return linkPath2 != null && linkPath.eq(linkPath2);
		}

		private static bool eqAggrKind(AggrLinkPath o1, AggrLinkPath o2)
		{
			AggrFunction aggrKind = o1.getAggrKind();
			AggrFunction aggrKind2 = o2.getAggrKind();
			if (aggrKind == null)
			{
				return aggrKind2 == null;
			}
			return aggrKind2 != null && aggrKind.eq(aggrKind2);
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("linkPath=");
			stringBuffer.append(getLinkPath());
			stringBuffer.append(", ");
			stringBuffer.append("aggrKind=");
			stringBuffer.append(getAggrKind());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field's hash after adding a fixed constant per
		/// field; create guarantees both fields are non-null, so there is no null check here. A
		/// result of 0 is replaced by TYPE_HASH so the cache keeps a non-zero value.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= linkPath.GetHashCode() + -305319793;
				num ^= aggrKind.GetHashCode() + 29514773;
				hash = ((num != 0) ? num : TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static AggrLinkPath.Constr constructor()
		{
			return new AggrLinkPath.Constr();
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
			/// Count of fields opened so far: 0 before linkPath, 1 while linkPath is open, 2 while
			/// aggrKind is open.
			/// </summary>
			private int next;

			private bool isDone;

			private LinkPath.Constr linkPathConstrOrNull;

			private AggrFunction.Constr aggrKindConstrOrNull;

			/// <summary>
			/// Finished field values, filled in by FieldConstr.disposePrevious and read by dispose.
			/// </summary>
			private LinkPath linkPathVal;

			private AggrFunction aggrKindVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				linkPathConstrOrNull = null;
				aggrKindConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Requires done; create then rejects a null value, so both fields must have been
			/// built.
			/// </summary>
			public virtual AggrLinkPath dispose()
			{
				SchemaException.ensure(isDone);
				return AggrLinkPath.create(linkPathVal, aggrKindVal);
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

			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private AggrLinkPath.Constr owner;

				/// <summary>
				/// Uses next - 1 to find the field opened last: -1 means none yet, 0 finishes
				/// linkPath and 1 finishes aggrKind. The constructor reference is then cleared so
				/// the same field is not finished twice.
				/// </summary>
				private void disposePrevious()
				{
					int num = owner.next - 1;
					switch (num)
					{
					case -1:
						return;
					case 0:
						SchemaException.ensure(owner.linkPathConstrOrNull != null);
						owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
						owner.linkPathConstrOrNull = null;
						return;
					case 1:
						SchemaException.ensure(owner.aggrKindConstrOrNull != null);
						owner.aggrKindVal = owner.aggrKindConstrOrNull.dispose();
						owner.aggrKindConstrOrNull = null;
						return;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Finishes the pending field, then opens the field at index next and advances it.
				/// Tracing it: the first call opens linkPath (next goes from 0 to 1), the second
				/// finishes linkPath and opens aggrKind (1 to 2), and a third finishes aggrKind but
				/// then throws, because index 2 has no field.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
					case 0:
						owner.linkPathConstrOrNull = LinkPath.constructor();
						return owner.linkPathConstrOrNull.asUntyped();
					case 1:
						owner.aggrKindConstrOrNull = AggrFunction.constructor();
						return owner.aggrKindConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Neither field is optional, so after finishing the pending field and advancing
				/// next this always throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}

				/// <summary>
				/// No field has a default value, so skipping one always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires both fields to have been opened (next == 2) and finishes aggrKind, the
				/// one still pending; a second call throws.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(AggrLinkPath.Constr a)
				{
					owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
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

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private AggrLinkPath path;

			/// <summary>
			/// Index 0 is linkPath and 1 is aggrKind, the same order in which FieldConstr builds
			/// them; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return path.getLinkPath().traverser();
				case 1:
					return path.getAggrKind().traverser();
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// Neither field has a default, so this is false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(AggrLinkPath a)
			{
				path = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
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
