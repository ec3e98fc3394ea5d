/*
 * Defines an immutable value holding two required int coordinates and two optional Integer
 * coordinates, together with the schema plumbing to read and build it. Instances come from create
 * or from the set methods, and each set method returns a new object rather than changing the
 * receiver. StructTraverserImpl exposes the four fields for reading by index 0 to 3, and Constr
 * with its StructConstrImpl assembles an instance field by field in that same order. A builder
 * must walk the fields in order, then call done, and only then call dispose to get the finished
 * RSTableSelPtr.
 */
namespace genrap.fileformatold.types.document
{

using JavaFlags = com.ms.vjsharp.cor.JavaFlags;

using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;

using Integer = java.lang.Integer;

using StringBuffer = java.lang.StringBuffer;

using StringImpl = com.ms.vjsharp.lang.StringImpl;

using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

using Err = ocean.common.Err;

using SchemaException = schema.runtime.err.SchemaException;

using ImmObject = schema.runtime.datatypes.ImmObject;

using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;

using SimpleVal = schema.runtime.accessors.types.SimpleVal;

using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;

using EditorBrowsable = System.ComponentModel.EditorBrowsableAttribute;

using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;

using StructConstr = schema.runtime.accessors.constructors.StructConstr;

using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;

using Schema = schema.runtime.types.Schema;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableSelPtr : ImmObject
	{
        public static readonly Schema SCHEMA = new Schema(typeof(RSTableSelPtr));

        public const string TYPE_NAME = "RSTableSelPtr";

        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1457117345;

		/// <summary>
		/// Lazily computed hash cache, where zero means not yet computed; for this reason
		/// GetHashCode never stores zero.
		/// </summary>
		private int hash;

		private readonly int deprecatedRow;

		private readonly int deprecatedCol;

		/// <summary>
		/// Optional value where null means absent; it is compared with Integer.Equals and yields a
		/// traverser field only when not null.
		/// </summary>
		private readonly Integer row;

		private readonly Integer col;

		/// <summary>
		/// Private, so outside code gets instances only through create, the set methods or
		/// Constr.dispose; the hash cache starts empty.
		/// </summary>
		private RSTableSelPtr(int deprecatedRow, int deprecatedCol, Integer row, Integer col)
		{
			hash = 0;
			this.deprecatedRow = deprecatedRow;
			this.deprecatedCol = deprecatedCol;
			this.row = row;
			this.col = col;
		}

		/// <summary>
		/// Accepts any int for the required coordinates and null for either optional one.
		/// </summary>
		public static RSTableSelPtr create(int deprecatedRow, int deprecatedCol, Integer rowOrNull, Integer colOrNull)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RSTableSelPtr(deprecatedRow, deprecatedCol, rowOrNull, colOrNull);
		}

        public virtual int getDeprecatedRow()
		{
			return deprecatedRow;
		}

        public virtual int getDeprecatedCol()
		{
			return deprecatedCol;
		}

        public virtual Integer tryGetRow()
		{
			return row;
		}

        public virtual Integer tryGetCol()
		{
			return col;
		}

        /// <summary>
        /// Returns a copy with only deprecatedRow replaced; the parameter shadows the field, so the
        /// new object takes the argument and copies the other three fields from this one.
        /// </summary>
        public virtual RSTableSelPtr setDeprecatedRow(int deprecatedRow)
		{
			SchemaException.ensure(true);
			return new RSTableSelPtr(deprecatedRow, deprecatedCol, row, col);
		}

        public virtual RSTableSelPtr setDeprecatedCol(int deprecatedCol)
		{
			SchemaException.ensure(true);
			return new RSTableSelPtr(deprecatedRow, deprecatedCol, row, col);
		}

        /// <summary>
        /// Passing null clears the optional row in the copy.
        /// </summary>
        public virtual RSTableSelPtr setRow(Integer rowOrNull)
		{
			return new RSTableSelPtr(deprecatedRow, deprecatedCol, rowOrNull, col);
		}

        public virtual RSTableSelPtr setCol(Integer colOrNull)
		{
			return new RSTableSelPtr(deprecatedRow, deprecatedCol, row, colOrNull);
		}

        public override bool Equals(object obj)
		{
			return ((obj is RSTableSelPtr) && eq((RSTableSelPtr)obj)) ? true : false;
		}

        /// <summary>
        /// Compares all four fields in order and stops at the first mismatch; the reference check
        /// is a shortcut that gives the same result.
        /// </summary>
        public virtual bool eq(RSTableSelPtr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqDeprecatedRow(this, obj) && eqDeprecatedCol(this, obj) && eqRow(this, obj) && eqCol(this, obj)) ? true : false;
		}

        private static bool eqDeprecatedRow(RSTableSelPtr o1, RSTableSelPtr o2)
		{
			int o1Value = o1.getDeprecatedRow();
			int o2Value = o2.getDeprecatedRow();
			return (o1Value == o2Value) ? true : false;
		}

        private static bool eqDeprecatedCol(RSTableSelPtr o1, RSTableSelPtr o2)
		{
			int o1Value = o1.getDeprecatedCol();
			int o2Value = o2.getDeprecatedCol();
			return (o1Value == o2Value) ? true : false;
		}

        /// <summary>
        /// Null-aware comparison: two absent rows are equal, an absent row and a present row are
        /// not, and two present rows compare with Integer.Equals.
        /// </summary>
        private static bool eqRow(RSTableSelPtr o1, RSTableSelPtr o2)
		{
			Integer o1Value = o1.tryGetRow();
			Integer o2Value = o2.tryGetRow();
			if (o1Value == null)
			{
				return (o2Value == null) ? true : false;
			}
			return (o2Value != null && o1Value.Equals(o2Value)) ? true : false;
		}

        private static bool eqCol(RSTableSelPtr o1, RSTableSelPtr o2)
		{
			Integer o1Value = o1.tryGetCol();
			Integer o2Value = o2.tryGetCol();
			if (o1Value == null)
			{
				return (o2Value == null) ? true : false;
			}
			return (o2Value != null && o1Value.Equals(o2Value)) ? true : false;
		}

        /// <summary>
        /// Builds text such as {deprecatedRow=1, deprecatedCol=2, row=null, col=7}; an absent
        /// optional value is appended as null.
        /// </summary>
        public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("deprecatedRow=");
			sb.append(getDeprecatedRow());
			sb.append(", ");
			sb.append("deprecatedCol=");
			sb.append(getDeprecatedCol());
			sb.append(", ");
			sb.append("row=");
			sb.append(tryGetRow());
			sb.append(", ");
			sb.append("col=");
			sb.append(tryGetCol());
			sb.append("}");
			return sb.ToString();
		}

        /// <summary>
        /// Each field is offset by its own constant before being XORed into the seed, so equal
        /// objects, which match in all four fields, get equal hashes; an absent optional field
        /// contributes only its constant.
        /// </summary>
        public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hash1 = TYPE_HASH;
				hash1 ^= deprecatedRow + -228345897;
				hash1 ^= deprecatedCol + -228360323;
				hash1 ^= (row != null) ? (row.GetHashCode() + 1227387530) : 1227387530;
				hash1 ^= (col != null) ? (col.GetHashCode() + 1227373104) : 1227373104;
				// If the mix happens to be zero, TYPE_HASH is stored instead, because a zero in
				// the cache would force a recompute on every call.
				hash = (hash1 != 0) ? hash1 : TYPE_HASH;
			}
			return hash;
		}

        /// <summary>
        /// Returns a read view over this instance; the traverser keeps this object and reads its
        /// fields on demand.
        /// </summary>
        public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser)(new RSTableSelPtr.StructTraverserImpl(this)));
		}

        [JavaFlags(25)]
		public static RSTableSelPtr.Constr constructor()
		{
			return new RSTableSelPtr.Constr();
		}

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Mutable, single-use builder: a StructConstrImpl obtained from asUntyped feeds it one
		/// field at a time, and dispose turns the collected values into an RSTableSelPtr.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start, from 0 to 4; the field started most recently is
			/// next minus one.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Per-field constructors handed out by nextFieldConstr; each one is read and cleared
			/// when the following step calls disposePrevious.
			/// </summary>
			private SimpleConstr deprecatedRowConstrOrNull;

			private SimpleConstr deprecatedColConstrOrNull;

			private SimpleConstr rowConstrOrNull;

			private SimpleConstr colConstrOrNull;

			private int deprecatedRowVal;

			private int deprecatedColVal;

			/// <summary>
			/// Stays null unless field 2 was supplied through a constructor; skipNextOptField also
			/// sets it to null explicitly.
			/// </summary>
			private Integer rowVal;

			private Integer colVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				deprecatedRowConstrOrNull = null;
				deprecatedColConstrOrNull = null;
				rowConstrOrNull = null;
				colConstrOrNull = null;
			}

            public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr)(new RSTableSelPtr.Constr.StructConstrImpl(this)));
			}

            /// <summary>
            /// Fails through SchemaException.ensure unless done has been called, so a partly built
            /// value is never returned.
            /// </summary>
            public virtual RSTableSelPtr dispose()
			{
				SchemaException.ensure(isDone);
				return RSTableSelPtr.create(deprecatedRowVal, deprecatedColVal, rowVal, colVal);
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

			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Collects the value of the field started last, chosen by next minus one. When
				/// next is 0 nothing has been started, so it returns. Fields 0 and 1 are required
				/// and must have a constructor. Fields 2 and 3 may have been skipped, in which case
				/// their constructor is null and the value already set by skipNextOptField is kept.
				/// An index past 3 falls through to the error.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case -1:
						return;
					case 0:
						SchemaException.ensure(owner.deprecatedRowConstrOrNull != null);
						owner.deprecatedRowVal = owner.deprecatedRowConstrOrNull.dispose().asInt();
						owner.deprecatedRowConstrOrNull = null;
						return;
					case 1:
						SchemaException.ensure(owner.deprecatedColConstrOrNull != null);
						owner.deprecatedColVal = owner.deprecatedColConstrOrNull.dispose().asInt();
						owner.deprecatedColConstrOrNull = null;
						return;
					case 2:
						if (owner.rowConstrOrNull != null)
						{
							owner.rowVal = new Integer(owner.rowConstrOrNull.dispose().asInt());
							owner.rowConstrOrNull = null;
						}
						return;
					case 3:
						if (owner.colConstrOrNull != null)
						{
							owner.colVal = new Integer(owner.colConstrOrNull.dispose().asInt());
							owner.colConstrOrNull = null;
						}
						return;
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Finishes the previous field before starting the next one, then advances next.
				/// Trace: the first call sees next 0, disposes nothing and hands out the
				/// deprecatedRow constructor; the second call reads that constructor's int and
				/// hands out the deprecatedCol one. A fifth call throws after next has already
				/// moved on.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					RSTableSelPtr.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					switch (owner.next++)
					{
					case 0:
						owner.deprecatedRowConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.deprecatedRowConstrOrNull);
					case 1:
						owner.deprecatedColConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.deprecatedColConstrOrNull);
					case 2:
						owner.rowConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.rowConstrOrNull);
					case 3:
						owner.colConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.colConstrOrNull);
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// Only fields 2 and 3 are optional, so skipping at any other position throws; next
				/// is advanced before that check.
				/// </summary>
				public virtual void skipNextOptField()
				{
					RSTableSelPtr.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					switch (owner.next++)
					{
					case 2:
						owner.rowVal = (Integer)null;
						return;
					case 3:
						owner.colVal = (Integer)null;
						return;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// No field of this type has a default value, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires that all four fields were started or skipped and that done was not
				/// already called. It then collects field 3, the only field still pending, and
				/// marks the builder done.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 4);
					disposePrevious();
					owner.isDone = true;
				}

                public StructConstrImpl(Constr outer)
				{
					owner = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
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
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSTableSelPtr owner;

            /// <summary>
            /// Returns a traverser over a simple int for fields 0 to 3, or null for an absent
            /// optional row or col; any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createInt(owner.getDeprecatedRow()));
				case 1:
					return new SchemaTraverser(SimpleVal.createInt(owner.getDeprecatedCol()));
				case 2:
					if (owner.tryGetRow() == null)
					{
						return null;
					}
					return new SchemaTraverser(SimpleVal.createInt(owner.tryGetRow().intValue()));
				case 3:
					if (owner.tryGetCol() == null)
					{
						return null;
					}
					return new SchemaTraverser(SimpleVal.createInt(owner.tryGetCol().intValue()));
				}
				throw SchemaException.err();
			}

            /// <summary>
            /// Always false, which matches the builder's refusal to skip any field as a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

            public StructTraverserImpl(RSTableSelPtr outer)
			{
				owner = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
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
