/*
 * Immutable ordered list of Label values backed by a ListObjectArray, with equality, hashing and
 * size delegated to that array. add returns a new Labels instead of changing the receiver. Constr
 * builds a list through ElemConstr, which opens one Label.Constr per element. Each finished Label
 * is appended to the accumulated Labels when the next element is opened or done is called, and
 * Constr.dispose then returns the result. ElemTraverser walks the elements in index order and
 * hands out each Label's own traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.ui
{
	public class Labels : ImmObject
	{

		/// <summary>
		/// Same-reference check first; otherwise the result rests entirely on the backing arrays'
		/// Equals.
		/// </summary>
		public virtual bool eq(Labels obj)
		{
			if (obj == null) return false;
			if ((object)this == obj) return true;
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is Labels && eq((Labels)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// Null elements are rejected. The result wraps whatever arr.add returns, while this
		/// instance keeps its own readonly field.
		/// </summary>
		public virtual Labels add(Label elem)
		{
			SchemaException.ensure(elem != null);
			return new Labels(arr.add(elem));
		}

		public virtual Label get(int ix)
		{
			return (Label)arr.get(ix);
		}

		/// <summary>
		/// Produces for example [{key=a, value=b}, {key=c, value=d}]. A separator follows every
		/// element except the last, and an empty list gives [].
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer o = new java.lang.StringBuffer();
			o.append("[");
			for (int i = 0; i < size(); i++) {
				o.append((object)get(i));
				if (i < size() - 1) {
					o.append(", ");
				}
			}
			o.append("]");
			return o.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Labels.ElemTraverser(this));
		}

		public static Labels.Constr constructor()
		{
			return new Labels.Constr();
		}

		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public const string TYPE_NAME = "Labels";

		/// <summary>
		/// Shared empty list; Constr starts from it, and the public constructor uses the same ZERO
		/// array.
		/// </summary>
		public static readonly Labels EMPTY = new Labels(ListObjectArray.ZERO);

		public static readonly Schema SCHEMA = new Schema(typeof(Labels));

		private readonly ListObjectArray arr;

		private Labels(ListObjectArray arr)
		{
			this.arr = arr;
		}

		public Labels() : this(ListObjectArray.ZERO)
		{
		}

		public class Constr
		{
			/// <summary>
			/// Accumulation starts from EMPTY, so a list finished with no elements is empty, not
			/// null.
			/// </summary>
			public Constr()
			{
				this.constructed = Labels.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new Labels.Constr.ElemConstr(this));
			}

			public virtual Labels dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}

			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			private Labels constructed;

			private bool isDone;

			public class ElemConstr : ArrayConstr
			{
				/// <summary>
				/// Appends the element opened by the previous call before opening a new
				/// Label.Constr, so each Label joins the list only when the caller moves on. The
				/// caller must finish the returned constructor before the next call or done, or
				/// Label.Constr.dispose fails.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = Label.constructor();
					return this.nextOrNull.asUntyped();
				}

				/// <summary>
				/// A second call fails. The first call appends the last open element, if there is
				/// one, and marks the owner done.
				/// </summary>
				public virtual void done()
				{
					bool flag = true;
					SchemaException.ensure(this.owner.isDone != flag);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public ElemConstr(Labels.Constr owner)
				{
					this.owner = owner;
					if (owner == null) ObjectImpl.getClass(owner);
					this.nextOrNull = null;
				}

				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}

				/// <summary>
				/// Disposes the open element's constructor and appends its Label to
				/// owner.constructed; before any element is opened it does nothing.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null) {
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}

				private Label.Constr nextOrNull;

				[EditorBrowsable(EditorBrowsableState.Never)]
				private Labels.Constr owner;
			}
		}

		public class ElemTraverser : ArrayTraverser
		{
			/// <summary>
			/// Fails when exhausted. position is advanced before the lookup, so get(position - 1)
			/// returns the element just passed. With two labels, the first call returns index 0 and
			/// leaves position at 1, the second returns index 1 and leaves 2, and after that
			/// hasNext is false.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				this.position++;
				return this.labels.get(this.position - 1).traverser();
			}

			public virtual bool hasNext()
			{
				return this.position < this.labels.size();
			}

			public ElemTraverser(Labels labels)
			{
				this.labels = labels;
				if (labels == null) ObjectImpl.getClass(labels);
				this.position = 0;
			}

			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			private int position;

			[EditorBrowsable(EditorBrowsableState.Never)]
			private Labels labels;
		}
	}
}
