/*
 * Defines an immutable page header that pairs a grid header with an always flag, together with a
 * field-by-field builder and a traverser for the schema runtime. create and the set methods check
 * that the grid header is not null and return new instances, while the flag needs no check. Constr
 * fills the flag first through a simple-value builder and then the grid header through
 * RSGridHeader.Constr; done closes the header builder, and dispose passes both values to create.
 * FieldTraverser reads the fields back in the same order, wrapping the flag in a boolean simple
 * value.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using System.ComponentModel;
using java.lang;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridPageHeader : ImmObject
	{

		public static readonly Schema SCHEMA = new Schema(typeof(RSGridPageHeader));

		public const string TYPE_NAME = "RSGridPageHeader";

		/// <summary>
		/// Seeds GetHashCode, and is also used in place of a mixed result that comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 1054122627;

		/// <summary>
		/// Cached hash code, where zero means not yet computed.
		/// </summary>
		private int hash;

		private readonly bool always;

		private readonly RSGridHeader header;

		/// <summary>
		/// Does no checking, so callers must supply a non-null header; create and setHeader check
		/// it.
		/// </summary>
		private RSGridPageHeader(bool always, RSGridHeader header) : base()
		{
			this.hash = 0;
			this.always = always;
			this.header = header;
		}

		public static RSGridPageHeader create(bool always, RSGridHeader header)
		{
			// Puts no constraint on the bool; only the header is checked.
			SchemaException.ensure(true);
			SchemaException.ensure(header != null);
			return new RSGridPageHeader(always, header);
		}

		public virtual bool getAlways()
		{
			return this.always;
		}

		public virtual RSGridHeader getHeader()
		{
			return this.header;
		}

		/// <summary>
		/// Builds a new instance sharing the header, which already passed a check when this
		/// instance was made.
		/// </summary>
		public virtual RSGridPageHeader setAlways(bool always)
		{
			SchemaException.ensure(true);
			return new RSGridPageHeader(always, this.header);
		}

		public virtual RSGridPageHeader setHeader(RSGridHeader header)
		{
			SchemaException.ensure(header != null);
			return new RSGridPageHeader(this.always, header);
		}

		public override bool Equals(object obj)
		{
			return (obj is RSGridPageHeader) && this.eq((RSGridPageHeader)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true; otherwise the flag is compared
		/// first, and the header is compared only if the flags match.
		/// </summary>
		public virtual bool eq(RSGridPageHeader obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (RSGridPageHeader.eqAlways(this, obj)) && (RSGridPageHeader.eqHeader(this, obj));
		}

		private static bool eqAlways(RSGridPageHeader o1, RSGridPageHeader o2)
		{
			bool s1 = o1.getAlways();
			bool s2 = o2.getAlways();
			return (s1 == s2);
		}

		/// <summary>
		/// Treats two nulls as equal and exactly one null as unequal, then defers to
		/// RSGridHeader.eq, which compares cells and both border sets.
		/// </summary>
		private static bool eqHeader(RSGridPageHeader o1, RSGridPageHeader o2)
		{
			RSGridHeader s1 = o1.getHeader();
			RSGridHeader s2 = o2.getHeader();
			return ((s1 == null) ? (s2 == null) : (s2 != null && s1.eq(s2)));
		}

		/// <summary>
		/// Produces text such as {always=true, header={cells=..., ...}}, with the header nested
		/// through its own string conversion.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("always=");
			sb.append(this.getAlways());
			sb.append(", ");
			sb.append("header=");
			sb.append(this.getHeader());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = RSGridPageHeader.TYPE_HASH;
				// The two constants are bitwise complements of each other, so true and false give
				// clearly different contributions.
				h ^= (this.always) ? 1555946335 : -1555946336;
				h ^= this.header.GetHashCode() + 1749232605;
				// A zero result is replaced by TYPE_HASH so the cache is never left at zero and
				// recomputed.
				this.hash = ((h != 0) ? h : RSGridPageHeader.TYPE_HASH);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSGridPageHeader.FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new RSGridPageHeader.Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start: 0 always, 1 header; next - 1 is the field
			/// currently open.
			/// </summary>
			private int next;

			private bool isDone;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() : base()
			{
				this.next = 0;
				this.isDone = false;
				this.alwaysConstrOrNull = null;
				this.headerConstrOrNull = null;
			}

			/// <summary>
			/// The flag is built through a generic simple-value builder; its result is read with
			/// asBool when the field is closed.
			/// </summary>
			private SimpleConstr alwaysConstrOrNull;

			private RSGridHeader.Constr headerConstrOrNull;

			private bool alwaysVal;

			private RSGridHeader headerVal;

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSGridPageHeader.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Fails before done has run; otherwise builds through create, so a null header is
			/// rejected here as well.
			/// </summary>
			public virtual RSGridPageHeader dispose()
			{
				SchemaException.ensure(this.isDone);
				return RSGridPageHeader.create(this.alwaysVal, this.headerVal);
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private RSGridPageHeader.Constr owner;

				/// <summary>
				/// Closes the field started by the last nextFieldConstr call. With next at 1, the
				/// flag builder is disposed and converted to bool; with next at 2, the nested
				/// header builder is disposed, which requires its own done to have run.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
					case -1:
					{
						break;
					}
					case 0:
					{
						SchemaException.ensure(this.owner.alwaysConstrOrNull != null);
						this.owner.alwaysVal = this.owner.alwaysConstrOrNull.dispose().asBool();
						this.owner.alwaysConstrOrNull = null;
						break;
					}
					case 1:
					{
						SchemaException.ensure(this.owner.headerConstrOrNull != null);
						this.owner.headerVal = this.owner.headerConstrOrNull.dispose();
						this.owner.headerConstrOrNull = null;
						break;
					}
					default:
					{
						throw SchemaException.err();
					}
					}
				}

				/// <summary>
				/// Closes the previous field, then starts the field at the current index and
				/// advances next; a third call throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int  fieldIndex;
					fieldIndex=this.owner.next++;
					switch (fieldIndex)
					{
					case 0:
					{
						this.owner.alwaysConstrOrNull = SimpleConstr.create();
						// The simple builder has no asUntyped, so it is wrapped in UntypedConstr
						// directly.
						return new UntypedConstr(this.owner.alwaysConstrOrNull);
					}
					case 1:
					{
						this.owner.headerConstrOrNull = RSGridHeader.constructor();
						return this.owner.headerConstrOrNull.asUntyped();
					}
					default:
					{
						throw SchemaException.err();
					}
					}
				}

				/// <summary>
				/// Finishes the previous field and advances next, then throws in every case.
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
				/// Can run only once, and only after both fields were started (next == 2); it
				/// closes the header builder, which nothing else would dispose.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!(this.owner.isDone));
					SchemaException.ensure(this.owner.next == 2);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public FieldConstr(RSGridPageHeader.Constr owner) : base()
				{
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
					this.owner = owner;
				}

				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}

			}

		}

		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private RSGridPageHeader owner;

			/// <summary>
			/// Index 0 yields the flag as a boolean simple value and index 1 the grid header's own
			/// traverser; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
				{
					return new SchemaTraverser(SimpleVal.createBool(this.owner.getAlways()));
				}
				case 1:
				{
					return this.owner.getHeader().traverser();
				}
				default:
				{
					throw SchemaException.err();
				}
				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(RSGridPageHeader owner) : base()
			{
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
				this.owner = owner;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}

}
