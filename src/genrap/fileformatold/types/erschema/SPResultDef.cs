/*
 * Wraps a non-null SPResultColArray as its single field, cols. create and setCols check for null
 * and return new instances, equality compares the arrays, and the hash is computed once and then
 * cached. Constr with its FieldConstr builds cols through SPResultColArray's own builder, and
 * dispose() gives the value only after done(). FieldTraverser returns cols as field index 0.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SPResultDef : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(SPResultDef));
		public const string TYPE_NAME = "SPResultDef";
		private const int TYPE_HASH = -1474895669;
		/// <summary>
		/// Hash cache filled on first use; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly SPResultColArray cols;

		private SPResultDef(SPResultColArray cols)
		{
			hash = 0;
			this.cols = cols;
		}

		/// <summary>
		/// cols must be non-null; an empty list such as SPResultColArray.EMPTY is accepted.
		/// </summary>
		public static SPResultDef create(SPResultColArray cols)
		{
			SchemaException.ensure(cols != null);
			return new SPResultDef(cols);
		}

		public virtual SPResultColArray getCols()
		{
			return cols;
		}

		/// <summary>
		/// Returns a new definition and leaves this one unchanged.
		/// </summary>
		public virtual SPResultDef setCols(SPResultColArray cols)
		{
			SchemaException.ensure(cols != null);
			return new SPResultDef(cols);
		}

		public override bool Equals(object obj)
		{
			return obj is SPResultDef && eq((SPResultDef) obj);
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true. Otherwise equality is
		/// that of the cols arrays through SPResultColArray.eq.
		/// </summary>
		public virtual bool eq(SPResultDef obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqCols(this, obj);
		}

		private static bool eqCols(SPResultDef o1, SPResultDef o2)
		{
			SPResultColArray v1 = o1.getCols();
			SPResultColArray v2 = o2.getCols();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		/// <summary>
		/// Prints {cols=[...]}, using the array's bracketed form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer v1 = new StringBuffer();
			v1.append("{");
			v1.append("cols=");
			v1.append((object) getCols());
			v1.append("}");
			return v1.ToString();
		}

		/// <summary>
		/// Computed once from the hash of cols, which SPResultColArray takes from its backing
		/// array. A mixed result of 0 is replaced by TYPE_HASH, so the cache is not mistaken for
		/// empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int v1 = -1474895669;
				v1 = v1 ^ (cols.GetHashCode() + -606139325);
				hash = v1 != 0 ? v1 : -1474895669;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new SPResultDef.FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Count of fields started: 0 before any, and 1 once cols has been started, since cols
			/// is the only field.
			/// </summary>
			private int next;
			private bool isDone;
			private SPResultColArray.Constr colsConstrOrNull;
			private SPResultColArray colsVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				colsConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new SPResultDef.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Fails unless done has run. colsVal then comes from the finished SPResultColArray
			/// builder, and create rejects it if it is null.
			/// </summary>
			public virtual SPResultDef dispose()
			{
				SchemaException.ensure(isDone);
				return create(colsVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr outer;

				/// <summary>
				/// With next 0 nothing is stored. With next 1 the cols builder's array is stored
				/// and the builder is cleared, so a second call fails the non-null check. Any other
				/// count throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (outer.next - 1)
					{
						case -1:
						{
							return ;
						}

						case 0:
						{
							SchemaException.ensure(outer.colsConstrOrNull != null);
							outer.colsVal = outer.colsConstrOrNull.dispose();
							outer.colsConstrOrNull = null;
							break;
						}

						default:
						{
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// The first call opens the cols builder and moves next to 1. A second call stores
				/// cols and then throws, because there is no field 1.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (outer.next++)
					{
						case 0:
						{
							outer.colsConstrOrNull = SPResultColArray.constructor();
							return outer.colsConstrOrNull.asUntyped();
						}
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Stores any field already started and moves past the next one, then ends by
				/// throwing SchemaException.err(), as skipNextDefField also does.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					outer.next++;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires cols to have been started and done not yet called. It stores cols and
				/// marks the builder finished so dispose may run.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!outer.isDone);
					SchemaException.ensure(outer.next == 1);
					disposePrevious();
					outer.isDone = true;
				}

				public FieldConstr(SPResultDef.Constr a)
				{
					outer = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private SPResultDef outer;

			/// <summary>
			/// Only index 0 exists; it returns the cols array's own traverser, which walks the
			/// elements one by one. Any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return outer.getCols().traverser();
					}
				}
				throw SchemaException.err();
			}

			/// <summary>
			/// No field is ever reported as default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(SPResultDef a)
			{
				outer = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
