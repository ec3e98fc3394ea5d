/*
 * Holds an immutable pairing of an integer column with a non-null RSIterRow, with value equality
 * and a cached hash. Instances come from create or from the copying setters. They can also be
 * assembled field by field through Constr, whose FieldConstr must be driven in order:
 * nextFieldConstr for the column, nextFieldConstr for the row, then done, and finally
 * Constr.dispose. FieldTraverser walks an existing instance the other way, exposing field 0 as an
 * int value and field 1 as the row's own traverser.
 */
using System;
using java.lang;

namespace genrap.fileformat.types.document
{
	using com.ms.vjsharp.lang;
	
	using Stack = java.util.Stack;
	using Err = ocean.common.Err;
	using Schema = schema.runtime.types.Schema;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using SchemaException = schema.runtime.err.SchemaException;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using SimpleVal = schema.runtime.accessors.types.SimpleVal;
	
	public class RSGridSelPtr:ImmObject
	{
		
		public static readonly Schema SCHEMA = new Schema(typeof(RSGridSelPtr));
		
		public const System.String TYPE_NAME = "RSGridSelPtr";
		/// <summary>
		/// Seed for GetHashCode; it also replaces a computed hash of 0, so 0 can mean "not yet
		/// computed".
		/// </summary>
		private const int TYPE_HASH = 1553144891;
		/// <summary>
		/// Lazily filled cache for GetHashCode; 0 means the hash has not been computed yet.
		/// </summary>
		private int hash;
		
		private readonly int col;
		private readonly RSIterRow row;
		private RSGridSelPtr(int col, RSIterRow row) : base()
		{
			hash = 0;
			this.col = col;
			this.row = row;
		}
		
		/// <summary>
		/// The row must be non-null; col takes any int, including negatives.
		/// </summary>
		public static RSGridSelPtr create(int col, RSIterRow row)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(row != null);
			return new RSGridSelPtr(col, row);
		}

		
		public virtual int getCol()
		{
			return col;
		}
		public virtual RSIterRow getRow()
		{
			return row;
		}
		
		/// <summary>
		/// Returns a new instance and leaves this one unchanged; the same holds for setRow, which
		/// keeps the non-null row requirement of create.
		/// </summary>
		public virtual RSGridSelPtr setCol(int col)
		{
			SchemaException.ensure(true);
			return new RSGridSelPtr(col, row);
		}
		public virtual RSGridSelPtr setRow(RSIterRow row)
		{
			SchemaException.ensure(row != null);
			return new RSGridSelPtr(col, row);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is RSGridSelPtr && eq((RSGridSelPtr) obj));
		}
		/// <summary>
		/// Returns false for null, takes a shortcut on reference identity, and otherwise compares
		/// col with == and row with RSIterRow.eq.
		/// </summary>
		public virtual bool eq(RSGridSelPtr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqCol(this, obj) && eqRow(this, obj);
		}
		private static bool eqCol(RSGridSelPtr o1, RSGridSelPtr o2)
		{
			int _col1 = o1.getCol();
			int _col2 = o2.getCol();
			return _col1 == _col2;
		}
		private static bool eqRow(RSGridSelPtr o1, RSGridSelPtr o2)
		{
			RSIterRow _row1 = o1.getRow();
			RSIterRow _row2 = o2.getRow();
			// The null branches cover null on either side, although create never stores a null
			// row.
			return _row1 == null?_row2 == null:(_row2 != null && _row1.eq(_row2));
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("col=");
			buf.Append(System.Convert.ToString(getCol()));
			buf.Append(", ");
			buf.Append("row=");
			buf.Append((System.Object) getRow() ?? "null");
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			// The hash is computed once and reused, which depends on col and row never changing
			// after construction.
			if (hash == 0)
			{
				int _hash = TYPE_HASH;
				_hash ^= col + 1227373104;
				_hash ^= row.GetHashCode() + 1227387530;
				// If the XOR happens to come out as 0, TYPE_HASH is stored instead, so the zero
				// check above does not force a recomputation on every call.
				hash = (_hash != 0)?_hash:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}
		/// <summary>
		/// Builds an RSGridSelPtr field by field. next is the index of the next field to open, the
		/// ...ConstrOrNull fields hold the sub-constructor of the field currently open, and colVal
		/// and rowVal receive the finished values.
		/// </summary>
		public class Constr
		{
			private int next;
			private bool isDone;
			private global::schema.runtime.accessors.constructors.SimpleConstr colConstrOrNull;
			private RSIterRow.Constr rowConstrOrNull;
			private int colVal;
			private RSIterRow rowVal;
			public Constr() : base()
			{
				next = 0;
				isDone = false;
				colConstrOrNull = null;
				rowConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			/// <summary>
			/// Only valid after FieldConstr.done has run; it goes through create, so the row is
			/// checked for null again.
			/// </summary>
			public virtual RSGridSelPtr dispose()
			{
				SchemaException.ensure(isDone);
				return RSGridSelPtr.create(colVal, rowVal);
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			public class FieldConstr:StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]private Constr owner;
				/// <summary>
				/// Closes the field opened by the previous nextFieldConstr. For example, after the
				/// first call next is 1, so the second call lands in case 0 and moves the column
				/// value into colVal. Case -1 means no field has been opened yet.
				/// </summary>
				private void  disposePrevious()
				{
					switch (owner.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0:  {
							// Both fields are required, so a field that was reached must have had
							// a sub-constructor opened.
							SchemaException.ensure(owner.colConstrOrNull != null);
							owner.colVal = owner.colConstrOrNull.dispose().asInt();
							owner.colConstrOrNull = null;
							break;
						}
						
						case 1:  {
							SchemaException.ensure(owner.rowConstrOrNull != null);
							owner.rowVal = owner.rowConstrOrNull.dispose();
							owner.rowConstrOrNull = null;
							break;
						}
						
						default: 
							throw SchemaException.err();
						
					}
				}
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// next is advanced after the switch reads it, so case 0 opens the column and
					// case 1 opens the row. A third call throws.
					switch (owner.next++)
					{
						
						case 0:  {
							owner.colConstrOrNull = global::schema.runtime.accessors.constructors.SimpleConstr.create();
							return new UntypedConstr(owner.colConstrOrNull);
						}
						
						case 1:  {
							owner.rowConstrOrNull = RSIterRow.constructor();
							return owner.rowConstrOrNull.asUntyped();
						}
						
						default: 
							throw SchemaException.err();
						
					}
				}
				/// <summary>
				/// Neither field is optional, so this always throws. It still closes the previous
				/// field and advances next first.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
				/// <summary>
				/// No field has a default, so skipping one is always an error.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Requires that both fields were opened (next == 2) and that done has not already
				/// run; it then closes the row field.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				public FieldConstr(Constr a) : base()
				{
					owner = a;
					if ((System.Object)a == null)
						ObjectImpl.getClass(a);
				}
				
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		public class FieldTraverser:StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]private RSGridSelPtr target;
			/// <summary>
			/// Index 0 wraps the column as an int SimpleVal; index 1 hands off to the row's own
			/// traverser; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return new SchemaTraverser(global::schema.runtime.accessors.types.SimpleVal.createInt(target.getCol()));
					
					case 1: 
						return target.getRow().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			/// <summary>
			/// No field of this type has a default value.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldTraverser(RSGridSelPtr a) : base()
			{
				target = a;
				if ((System.Object)a == null)
					ObjectImpl.getClass(a);
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
