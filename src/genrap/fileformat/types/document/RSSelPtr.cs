/*
 * Holds an immutable selection pointer made of an int position and a required RSSelElemPtr.
 * Instances come from create(), which rejects a null elemPtr, and the set... methods return new
 * copies rather than changing fields, so the hash cached on first use stays valid. Constr
 * assembles an instance field by field for the schema runtime. Its StructConstrImpl hands out the
 * pos constructor and then the elemPtr constructor, collecting each value when the next step
 * begins, and dispose() calls create() once done() has run. StructTraverserImpl reads the two
 * fields back by index in the same order.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.document;

namespace genrap.fileformat.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSSelPtr : schema.runtime.datatypes.ImmObject
	{

		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSSelPtr));
		public const System.String TYPE_NAME = "RSSelPtr";
		private const int TYPE_HASH = 2714069;
		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly int pos;
		/// <summary>
		/// Never null for instances built through create, setElemPtr or Constr, since each of them
		/// checks it.
		/// </summary>
		private readonly RSSelElemPtr elemPtr;

		private RSSelPtr(int pos/*int*/, RSSelElemPtr elemPtr)
		{
			this.hash = 0;
			this.pos = pos;
			this.elemPtr = elemPtr;
		}

		public static RSSelPtr create(int pos, RSSelElemPtr elemPtr)
		{
			{
				// Any int is accepted for pos, so this check always passes.
				SchemaException.ensure(true);
			}
			{
				SchemaException.ensure(elemPtr != null);
			}
			return new RSSelPtr(pos, elemPtr);
		}

		public virtual int getPos()
		{
			return this.pos;
		}

		public virtual RSSelElemPtr getElemPtr()
		{
			return this.elemPtr;
		}

		/// <summary>
		/// Returns a new instance and leaves this one unchanged.
		/// </summary>
		public virtual RSSelPtr setPos(int pos)
		{
			{
				SchemaException.ensure(true);
			}
			return new RSSelPtr(pos, this.elemPtr);
		}

		public virtual RSSelPtr setElemPtr(RSSelElemPtr elemPtr)
		{
			{
				SchemaException.ensure(elemPtr != null);
			}
			return new RSSelPtr(this.pos, elemPtr);
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RSSelPtr) && eq((RSSelPtr)obj);
		}

		public virtual bool eq(RSSelPtr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (RSSelPtr.eqPos(this, obj) && RSSelPtr.eqElemPtr(this, obj))
			{
				return true;
			}
			return false;
		}

		private static bool eqPos(RSSelPtr o1, RSSelPtr o2)
		{
			if (o1.getPos() != o2.getPos())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Handles a null on either side, although instances made through create always carry an
		/// elemPtr; otherwise it compares with RSSelElemPtr.eq.
		/// </summary>
		private static bool eqElemPtr(RSSelPtr o1, RSSelPtr o2)
		{
			RSSelElemPtr e1 = o1.getElemPtr();
			RSSelElemPtr e2 = o2.getElemPtr();
			if (e1 == null)
			{
				if (e2 != null)
				{
					return false;
				}
			}
			else
			{
				if (!(e2 != null) || !e1.eq(e2))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Produces, for example, {pos=3, elemPtr=...}, with elemPtr in its own ToString form.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("pos=");
			sb.append(getPos());
			sb.append(", ");
			sb.append("elemPtr=");
			sb.append((System.Object)getElemPtr());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = 2714069;
				h ^= this.pos + 1227385604;
				// Relies on elemPtr being non-null.
				h ^= this.elemPtr.GetHashCode() + 228438415;
				// 0 is swapped out so the cache check does not treat the result as uncomputed.
				hash = h != 0 ? h : 2714069;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSSelPtr.StructTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static RSSelPtr.Constr constructor()
		{
			return new RSSelPtr.Constr();
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Used in this order: asUntyped(), nextFieldConstr() for pos, fill it, nextFieldConstr()
		/// for elemPtr, fill it, done(), then dispose(). next counts the fields started, and posVal
		/// and elemPtrVal receive the finished values.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private int next;
			private bool isDone;
			private SimpleConstr posConstrOrNull;
			private RSSelElemPtr.Constr elemPtrConstrOrNull;
			private int posVal;
			private RSSelElemPtr elemPtrVal;

			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.posConstrOrNull = null;
				this.elemPtrConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSSelPtr.Constr.StructConstrImpl(this));
			}

			/// <summary>
			/// Fails until done() has run, after which create checks again that elemPtr is
			/// non-null.
			/// </summary>
			public virtual RSSelPtr dispose()
			{
				{
					SchemaException.ensure(this.isDone);
				}
				return RSSelPtr.create(posVal, elemPtrVal);
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), JavaFlags(32), InnerAttribute(-1, "genrap.fileformat.types.document.RSSelPtr")]
			public class StructConstrImpl : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private RSSelPtr.Constr constr;

				/// <summary>
				/// Collects the field started last: next 1 means pos is in progress and next 2
				/// means elemPtr. Clearing the sub-constructor afterwards ensures each one is
				/// disposed only once.
				/// </summary>
				private void disposePrevious()
				{
					if (this.constr.next == 0)
					{
						return;
					}
					switch (this.constr.next - 1)
					{
						case 0:
						{
							{
								SchemaException.ensure(this.constr.posConstrOrNull != null);
							}
							this.constr.posVal = this.constr.posConstrOrNull.dispose().asInt();
							this.constr.posConstrOrNull = null;
							break;
						}

						case 1:
						{
							{
								SchemaException.ensure(this.constr.elemPtrConstrOrNull != null);
							}
							this.constr.elemPtrVal = this.constr.elemPtrConstrOrNull.dispose();
							this.constr.elemPtrConstrOrNull = null;
							break;
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				/// <summary>
				/// The first call (next 0) collects nothing and returns the pos constructor,
				/// leaving next at 1. The second call collects pos into posVal and returns the
				/// elemPtr constructor, leaving next at 2. A third call collects elemPtr and then
				/// throws at index 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					RSSelPtr.Constr.StructConstrImpl it = this;
					it.disposePrevious();
					switch (this.constr.next++)
					{
						case 0:
						{
							{
								this.constr.posConstrOrNull = SimpleConstr.create();
							}
							return new UntypedConstr(this.constr.posConstrOrNull);
						}

						case 1:
						{
							{
								this.constr.elemPtrConstrOrNull = RSSelElemPtr.constructor();
							}
							return this.constr.elemPtrConstrOrNull.asUntyped();
						}

						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				/// <summary>
				/// Neither field is optional, so this always throws, after collecting the previous
				/// field and advancing next.
				/// </summary>
				public virtual void skipNextOptField()
				{
					RSSelPtr.Constr.StructConstrImpl it = this;
					it.disposePrevious();
					switch (this.constr.next++)
					{
						default: 
						{
							throw SchemaException.err();
						}

					}
				}

				/// <summary>
				/// No field has a default, so skipping one is always an error.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires both fields to have been started and done() not yet called. It collects
				/// elemPtr, which the last nextFieldConstr left open.
				/// </summary>
				public virtual void done()
				{
					{
						SchemaException.ensure(!this.constr.isDone);
					}
					{
						SchemaException.ensure(this.constr.next == 2);
					}
					this.disposePrevious();
					{
						this.constr.isDone = true;
					}
				}

				public StructConstrImpl(RSSelPtr.Constr a)
				{
					this.constr = a;
					if (this.constr == null)
					{
						ObjectImpl.getClass(a);
					}
				}

				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32), InnerAttribute(-1, "genrap.fileformat.types.document.RSSelPtr")]
		public class StructTraverserImpl : StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private RSSelPtr target;

			/// <summary>
			/// Field 0 is pos wrapped as a simple int value and field 1 is the elemPtr's own
			/// traverser; the indexes match the order in which Constr builds the fields.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
					{
						return new SchemaTraverser(SimpleVal.createInt(this.target.getPos()));
					}

					case 1:
					{
						return this.target.getElemPtr().traverser();
					}

					default: 
					{
						throw SchemaException.err();
					}

				}
			}

			/// <summary>
			/// No field has a default value.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public StructTraverserImpl(RSSelPtr a)
			{
				this.target = a;
				if (this.target == null)
				{
					ObjectImpl.getClass(a);
				}
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
