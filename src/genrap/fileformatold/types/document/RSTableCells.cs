/*
 * Holds an immutable, ordered list of RSTableCell values on top of ObjectArray. Each edit returns
 * a new RSTableCells wrapping the array that the ObjectArray operation returns, and add, put and
 * insert refuse null cells. Equality and hashing defer to the array. ElemTraverser walks the
 * elements in order and yields each cell's own traverser. Constr with ElemConstr assembles a list
 * one cell at a time through RSTableCell.Constr, appending each cell when the next one starts or
 * when done is called.
 */
using System;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.ComponentModel;
using schema.runtime.@internal.datatypes;
using java.lang;
using vjsharp;
using schema.runtime.types;
using schema.runtime.accessors.types;
namespace genrap.fileformatold.types.document
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716", Justification="Generated for fields called same as langauge keywords")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated classes with many field have tight coupling")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated classes with many fields have high cyclomatic complexity")]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableCells : ImmObject
	{
		public static readonly Schema SCHEMA;

		public const string TYPE_NAME = "RSTableCells";

		/// <summary>
		/// Shared empty list, set in the static constructor after SCHEMA. Every new Constr starts
		/// from it.
		/// </summary>
		public static readonly RSTableCells EMPTY;

		private readonly ObjectArray arr;

		private RSTableCells(ObjectArray arr) {
			this.arr = arr;
		}

		/// <summary>
		/// Creates an empty list over ObjectArray.ZERO, the same array that EMPTY wraps.
		/// </summary>
		public RSTableCells() : this(ObjectArray.ZERO){
		}

		/// <summary>
		/// Compares the backing arrays through ObjectArray.Equals. It reads obj.arr directly, so
		/// obj must not be null.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual bool eq(RSTableCells obj) {

			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			return (obj is RSTableCells && eq((RSTableCells) obj));
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		public virtual int size() {
			return this.arr.size();
		}

		/// <summary>
		/// Rejects null with SchemaException, then wraps the array that ObjectArray.add returns.
		/// put and insert below follow the same check-then-wrap pattern at a given position.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCells add(RSTableCell elem) {

			SchemaException.ensure(elem != null);
			return new RSTableCells(this.arr.add(elem));
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCells put(int i, RSTableCell elem) {

			SchemaException.ensure(elem != null);
			return new RSTableCells(this.arr.put(i, elem));
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCells insert(int pos, RSTableCell elem) {

			SchemaException.ensure(elem != null);
			return new RSTableCells(this.arr.insert(pos, elem));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCells remove(int index) {

			return new RSTableCells(this.arr.remove(index));
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCells move(int oldpos, int newpos) {

			return new RSTableCells(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's cells one at a time through add, so each step makes a new list.
		/// Concatenating with an empty list returns this same instance.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCells concat(RSTableCells obj) {
			RSTableCells rSTableCells = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rSTableCells = rSTableCells.add(obj.get(i));
			}
			return rSTableCells;
		}

		/// <summary>
		/// Casts the stored element back to RSTableCell. Elements enter only through add, put and
		/// insert, which take RSTableCell.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual RSTableCell get(int ix) {
			return (RSTableCell)this.arr.get(ix);
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual int find(RSTableCell elem) {
			return this.arr.find(elem);
		}

		/// <summary>
		/// Produces [a, b, c] from each cell's ToString, with no separator after the last element.
		/// An empty list gives [].
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append(this.get(i));
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaFlags(1)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
		public virtual SchemaTraverser traverser() {

			return new SchemaTraverser(new ElemTraverser(this));
		}

		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class ElemTraverser : ArrayTraverser
		{
			private int position;

			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSTableCells owner;

			/// <summary>
			/// Throws SchemaException once the list is exhausted. Otherwise it advances position
			/// and returns the traverser of the element just passed. Example: with 2 cells, calls
			/// return cells 0 and 1, and a third call throws.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(1)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
			public virtual SchemaTraverser next() {

				SchemaException.ensure(this.hasNext());
				this.position++;
				return this.owner.get(this.position - 1).traverser();
			}
			
			public virtual bool hasNext() {
				return this.position < this.owner.size();
			}

			[com.ms.vjsharp.cor.JavaFlags(17)]
			public ElemTraverser(RSTableCells a) {
				this.owner = a;
				if (a == null)
				{
					throw new NullPointerException();
				}
				this.position = 0;
			}
		}

		/// <summary>
		/// incrementally constructs an RSTableCells imm object
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			RSTableCells constructed;
			bool isDone;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() {
				this.constructed = RSTableCells.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr asUntyped() {

				return new UntypedConstr(new ElemConstr(this));
			}

			/// <summary>
			/// Returns the list only after done. Before that it throws SchemaException.
			/// </summary>
			public virtual RSTableCells dispose() {

                SchemaException.ensure(this.isDone);
				return this.constructed;
			}

			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ElemConstr : ArrayConstr
{

				/// <summary>
				/// Builder of the cell being filled, null until the first nextElemConstr.
				/// </summary>
				private RSTableCell.Constr nextOrNull;
				
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;
				 
				/// <summary>
				/// Appends the cell finished in nextOrNull, if there is one, to the list built so
				/// far.
				/// </summary>
				private void disposePrevious() {

					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}

				/// <summary>
				/// Finalizes the previous cell, then starts a new one and returns its constructor
				/// for the caller to fill. Example: three calls followed by done append three
				/// cells.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
				public virtual UntypedConstr nextElemConstr() {
					ElemConstr bgVar = this;
					bgVar.disposePrevious();
					this.nextOrNull = RSTableCell.constructor();
					return this.nextOrNull.asUntyped();
				}

				/// <summary>
				/// Refuses a second call, appends the last cell in progress, then marks the builder
				/// so dispose can run. Calling done without any nextElemConstr yields an empty
				/// list.
				/// </summary>
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/runtime/err/SchemaException;")]
				public virtual void done() {
					bool value = true;
					ElemConstr bgVar = this;
					SchemaException.ensure(this.owner.isDone ^ value);
					bgVar.disposePrevious();
					this.owner.isDone = true;
				}

				[com.ms.vjsharp.cor.JavaFlags(17)]
				public ElemConstr(Constr a) {
					this.owner = a;
					if (a == null)
					{
						throw new NullPointerException();
					}
					this.nextOrNull = null;
				}
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static new Constr constructor() {
			return new Constr();
		}

		/// <summary>
		/// SCHEMA is set before EMPTY. Constr() reads EMPTY, so builders start from the shared
		/// empty list.
		/// </summary>
		static RSTableCells()
		{
			SCHEMA = new Schema(new SchemaName("genrap.types.document", "RSTableCells"), null, null, new bgh());
			EMPTY = new RSTableCells(ObjectArray.ZERO);
		}
	}
}
