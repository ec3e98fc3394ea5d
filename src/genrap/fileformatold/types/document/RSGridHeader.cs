/*
 * Defines an immutable grid header made of cells plus horizontal and vertical border lines, with a
 * field-by-field builder and a traverser for the schema runtime. Instances come from create, which
 * rejects null parts, and the set methods return new instances instead of changing this one.
 * Constr fills the fields in strict order 0 to 2: each nextFieldConstr call finishes the child
 * builder started before it and stores its value, done finishes the last one, and dispose then
 * passes the three values to create. FieldTraverser reads the fields back by the same indices,
 * each through the child's own traverser.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using System.ComponentModel;
using java.lang;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
namespace genrap.fileformatold.types.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridHeader : ImmObject
	{

		public static readonly Schema SCHEMA = new Schema(typeof(RSGridHeader));

		public const string TYPE_NAME = "RSGridHeader";

		/// <summary>
		/// Seeds GetHashCode, and is also used in place of a mixed result that comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 1237915284;

		/// <summary>
		/// Cached hash code, where zero means not yet computed; caching works because no field
		/// changes after construction.
		/// </summary>
		private int hash;

		private readonly RSCells cells;

		private readonly RSBorderLines horizBorders;

		private readonly RSBorderLines vertBorders;

		/// <summary>
		/// Does no checking of its own, so every caller must pass non-null parts: create checks all
		/// three, and each set method checks only the part it replaces.
		/// </summary>
		private RSGridHeader(RSCells cells, RSBorderLines horizBorders, RSBorderLines vertBorders) : base()
		{
			this.hash = 0;
			this.cells = cells;
			this.horizBorders = horizBorders;
			this.vertBorders = vertBorders;
		}

		public static RSGridHeader create(RSCells cells, RSBorderLines horizBorders, RSBorderLines vertBorders)
		{
			// All three parts are required; a null one fails its ensure check before any object is
			// built.
			SchemaException.ensure(cells != null);
			SchemaException.ensure(horizBorders != null);
			SchemaException.ensure(vertBorders != null);
			return new RSGridHeader(cells, horizBorders, vertBorders);
		}

		public virtual RSCells getCells()
		{
			return this.cells;
		}

		public virtual RSBorderLines getHorizBorders()
		{
			return this.horizBorders;
		}

		public virtual RSBorderLines getVertBorders()
		{
			return this.vertBorders;
		}

		/// <summary>
		/// Builds a new header that shares the other two parts with this one; only the new argument
		/// needs checking because the kept parts already passed a check when this instance was
		/// made.
		/// </summary>
		public virtual RSGridHeader setCells(RSCells cells)
		{
			SchemaException.ensure(cells != null);
			return new RSGridHeader(cells, this.horizBorders, this.vertBorders);
		}

		public virtual RSGridHeader setHorizBorders(RSBorderLines horizBorders)
		{
			SchemaException.ensure(horizBorders != null);
			return new RSGridHeader(this.cells, horizBorders, this.vertBorders);
		}

		public virtual RSGridHeader setVertBorders(RSBorderLines vertBorders)
		{
			SchemaException.ensure(vertBorders != null);
			return new RSGridHeader(this.cells, this.horizBorders, vertBorders);
		}

		public override bool Equals(object obj)
		{
			return (obj is RSGridHeader) && this.eq((RSGridHeader)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true; otherwise the three fields are
		/// compared in declaration order, and &amp;&amp; stops at the first mismatch.
		/// </summary>
		public virtual bool eq(RSGridHeader obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return RSGridHeader.eqCells(this, obj) && (RSGridHeader.eqHorizBorders(this, obj) && RSGridHeader.eqVertBorders(this, obj));
		}

		/// <summary>
		/// Treats two nulls as equal and exactly one null as unequal, then defers to RSCells.eq;
		/// create never lets nulls in, so only the last branch is taken for instances built here.
		/// </summary>
		private static bool eqCells(RSGridHeader o1, RSGridHeader o2)
		{
			RSCells s1 = o1.getCells();
			RSCells s2 = o2.getCells();
			return ((s1 == null) ? (s2 == null) : (s2 != null && s1.eq(s2)));
		}

		private static bool eqHorizBorders(RSGridHeader o1, RSGridHeader o2)
		{
			RSBorderLines s1 = o1.getHorizBorders();
			RSBorderLines s2 = o2.getHorizBorders();
			return ((s1 == null) ? (s2 == null) : (s2 != null && s1.eq(s2)));
		}

		private static bool eqVertBorders(RSGridHeader o1, RSGridHeader o2)
		{
			RSBorderLines s1 = o1.getVertBorders();
			RSBorderLines s2 = o2.getVertBorders();
			return ((s1 == null) ? (s2 == null) : (s2 != null && s1.eq(s2)));
		}

		/// <summary>
		/// Produces text such as {cells=..., horizBorders=..., vertBorders=...}, with each part
		/// rendered by its own string conversion.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("cells=");
			sb.append(this.getCells());
			sb.append(", ");
			sb.append("horizBorders=");
			sb.append(this.getHorizBorders());
			sb.append(", ");
			sb.append("vertBorders=");
			sb.append(this.getVertBorders());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Computed on first call only and served from the cache afterwards.
			if (this.hash == 0)
			{
				int h = RSGridHeader.TYPE_HASH;
				// Each field's hash gets its own added constant before the XOR, so swapping two
				// equal-typed border sets generally changes the result.
				h ^= this.cells.GetHashCode() + -1610747903;
				h ^= this.horizBorders.GetHashCode() + -1911902021;
				h ^= this.vertBorders.GetHashCode() + 1679522822;
				// A zero result is replaced by TYPE_HASH so the cached value is never zero and the
				// mixing is not repeated on every call.
				this.hash = ((h != 0) ? h : RSGridHeader.TYPE_HASH);
			}
			return this.hash;
		}

		/// <summary>
		/// Wraps a FieldTraverser over this instance so the schema runtime can walk the three
		/// fields by index.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSGridHeader.FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new RSGridHeader.Constr();
		}

		/// <summary>
		/// Builder state for one header; it is driven through the FieldConstr that asUntyped hands
		/// out.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start; next - 1 is the field whose child builder is open,
			/// if any.
			/// </summary>
			private int next;

			/// <summary>
			/// Set by FieldConstr.done; dispose refuses to build until it is true.
			/// </summary>
			private bool isDone;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() : base()
			{
				this.next = 0;
				this.isDone = false;
				this.cellsConstrOrNull = null;
				this.horizBordersConstrOrNull = null;
				this.vertBordersConstrOrNull = null;
			}

			/// <summary>
			/// Child builder of the field currently being filled; cleared once its result has been
			/// moved into the matching value field.
			/// </summary>
			private RSCells.Constr cellsConstrOrNull;

			private RSBorderLines.Constr horizBordersConstrOrNull;

			private RSBorderLines.Constr vertBordersConstrOrNull;

			private RSCells cellsVal;

			private RSBorderLines horizBordersVal;

			private RSBorderLines vertBordersVal;

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSGridHeader.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Fails before done has run; otherwise builds through create, so the null checks apply
			/// again.
			/// </summary>
			public virtual RSGridHeader dispose()
			{
				SchemaException.ensure(this.isDone);
				return RSGridHeader.create(this.cellsVal, this.horizBordersVal, this.vertBordersVal);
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
				private RSGridHeader.Constr owner;

				/// <summary>
				/// Finishes the field started by the last nextFieldConstr call. For example, after
				/// the cells builder was started, next is 1, so case 0 stores its result in
				/// cellsVal; with next at 0 nothing has been started and nothing is done.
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
						SchemaException.ensure(this.owner.cellsConstrOrNull != null);
						this.owner.cellsVal = this.owner.cellsConstrOrNull.dispose();
						this.owner.cellsConstrOrNull = null;
						break;
					}
					case 1:
					{
						SchemaException.ensure(this.owner.horizBordersConstrOrNull != null);
						this.owner.horizBordersVal = this.owner.horizBordersConstrOrNull.dispose();
						this.owner.horizBordersConstrOrNull = null;
						break;
					}
					case 2:
					{
						SchemaException.ensure(this.owner.vertBordersConstrOrNull != null);
						this.owner.vertBordersVal = this.owner.vertBordersConstrOrNull.dispose();
						this.owner.vertBordersConstrOrNull = null;
						break;
					}
					default:
					{
						throw SchemaException.err();
					}
					}
				}

				/// <summary>
				/// Closes the previous field, then uses the current index and advances next; a
				/// fourth call reaches the default branch and throws.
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
						this.owner.cellsConstrOrNull = RSCells.constructor();
						return this.owner.cellsConstrOrNull.asUntyped();
					}
					case 1:
					{
						this.owner.horizBordersConstrOrNull = RSBorderLines.constructor();
						return this.owner.horizBordersConstrOrNull.asUntyped();
					}
					case 2:
					{
						this.owner.vertBordersConstrOrNull = RSBorderLines.constructor();
						return this.owner.vertBordersConstrOrNull.asUntyped();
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

				/// <summary>
				/// Throws in every case, which matches isDefault answering false for every index.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Can run only once and only after all three fields were started (next == 3); it
				/// still has to close vertBorders, which nothing else would dispose.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!(this.owner.isDone));
					SchemaException.ensure(this.owner.next == 3);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public FieldConstr(RSGridHeader.Constr owner) : base()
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
			private RSGridHeader owner;

			/// <summary>
			/// Indices follow the builder's order: 0 cells, 1 horizBorders, 2 vertBorders; any
			/// other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
				{
					return this.owner.getCells().traverser();
				}
				case 1:
				{
					return this.owner.getHorizBorders().traverser();
				}
				case 2:
				{
					return this.owner.getVertBorders().traverser();
				}
				default:
				{
					throw SchemaException.err();
				}
				}
			}

			/// <summary>
			/// Returns false for every index, so every field is reported as explicitly present.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(RSGridHeader owner) : base()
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

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}

}
