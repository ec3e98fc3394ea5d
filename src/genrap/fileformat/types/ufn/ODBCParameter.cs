/*
 * Holds an immutable pair of non-null strings, a key and a value, and lets generic schema code
 * build it and read it field by field. create and the set methods check for null and return new
 * instances. Equality compares both strings, and the hash code is computed once and cached.
 * Constr, through JevaStructConstr, fills the key as field 0 and the value as field 1, each
 * through a SimpleConstr, and dispose yields the pair only after done has run. JevaStructTraverser
 * reads the same two fields back by index as string values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using JavaStringBuffer = java.lang.StringBuffer;
using JavaIterator = java.util.Iterator;
using JavaArrays = java.util.Arrays;
using JavaList = java.util.List;
using JavaArrayList = java.util.ArrayList;

namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODBCParameter : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(ODBCParameter));

		public const String TYPE_NAME = "ODBCParameter";

		private const int TYPE_HASH = -474057869;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed, as GetHashCode relies on.
		/// </summary>
		private int hash;

		private readonly String key;

		private readonly String value;
		//
		//Creation
		//
		
		private ODBCParameter(String key, String value)
		{
			this.hash = 0;
			this.key = key;
			this.value = value;
		}

		/// <summary>
		/// Rejects a null key or value through SchemaException.ensure. setKey and setValue check
		/// the same way, so pairs made by these methods never hold null.
		/// </summary>
		public static ODBCParameter create(String key, String value)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(value != null);
			return new ODBCParameter(key, value);
		}

		//
		//Accessing
		//
		public virtual String getKey()
		{
			return this.key;
		}

		public virtual String getValue()
		{
			return this.value;
		}
		//
		//Changing
		//
		public virtual ODBCParameter setKey(String key)
		{
			// Returns a new pair with the current value and leaves this one unchanged for anyone
			// holding it.
			SchemaException.ensure(key != null);
			return new ODBCParameter(key, this.value);
		}
		
		public virtual ODBCParameter setValue(String value)
		{
			SchemaException.ensure(value != null);
			return new ODBCParameter(this.key, value);
		}
		//
		//Value equality, etc.
		//
		
		public override bool Equals(object obj)
		{
			return (obj is ODBCParameter) && this.eq((ODBCParameter) obj);
		}

		public virtual bool eq(ODBCParameter obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (object) obj)
			{
				return true;
			}
			// Both strings are compared with string Equals. eqKey and eqValue also treat two nulls
			// as equal, though the creation methods keep nulls out.
			return eqKey(this, obj) && eqValue(this, obj);
		}

		private static bool eqKey(ODBCParameter o1, ODBCParameter o2)
		{
			String k1 = o1.getKey();
			String k2 = o2.getKey();
			return (k1 == null) ?
				(k2 == null) :
				(k2 != null && k1.Equals(k2));
		}

		private static bool eqValue(ODBCParameter o1, ODBCParameter o2)
		{
			String k1 = o1.getValue();
			String k2 = o2.getValue();
			return (k1 == null) ?
				(k2 == null) :
				(k2 != null && k1.Equals(k2));
		}
		
		public override String ToString()
		{
			JavaStringBuffer buf = new JavaStringBuffer();
			buf.append("{");
			buf.append("key=");
			buf.append(this.getKey());
			buf.append(", ");
			buf.append("value=");
			buf.append(this.getValue());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			// A result of 0 is never stored, because a zero XOR is replaced by TYPE_HASH. That
			// keeps 0 free as the not-computed mark, so the work runs once per instance.
			if (this.hash == 0)
			{
				int i = TYPE_HASH;
				// Each string hash is offset by its own constant before the XOR. A key and value
				// with the same text therefore add different terms instead of cancelling to zero.
				i ^= StringImpl.hashCode(this.key)+ 1227380495;
				i ^= StringImpl.hashCode(this.value)+ -1593319903;
				this.hash = (i != 0) ? i : TYPE_HASH;
			}
			return this.hash;
		}
		//
		//Traversing
		//
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new JevaStructTraverser(this));
		}

		//
		//Construction
		//
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out: 0 before the key, 1 before the value, 2 after
			/// both.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Builder for the field being filled, or null. disposePrevious turns it into keyVal or
			/// valueVal and clears it when the next step begins.
			/// </summary>
			private SimpleConstr keyConstrOrNull;

			private SimpleConstr valueConstrOrNull;

			private String keyVal;

			private String valueVal;
			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.keyConstrOrNull = null;
				this.valueConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new JevaStructConstr(this));
			}

			public virtual ODBCParameter dispose()
			{
				// Fails unless done has run, and done needs both fields to have been started.
				// create still checks each string for null.
				SchemaException.ensure(this.isDone);
				return ODBCParameter.create(this.keyVal, this.valueVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			//
			//Inner (non-static) classes
			//
			
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute()]
			public class JevaStructConstr : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr dom;

				private void disposePrevious()
				{
					// next minus one names the field handed out last: -1 means none yet, 0 the
					// key, 1 the value. Example: after two nextFieldConstr calls next is 2, so the
					// call made from done finishes the value builder.
					switch (this.dom.next - 1)
					{
						case -1:
						{
							break;
						}
						case 0:
						{
							SchemaException.ensure(this.dom.keyConstrOrNull != null);
							this.dom.keyVal = this.dom.keyConstrOrNull.dispose().asString();
							this.dom.keyConstrOrNull = null;
							break;
						}
						case 1:
						{
							SchemaException.ensure(this.dom.valueConstrOrNull != null);
							this.dom.valueVal = this.dom.valueConstrOrNull.dispose().asString();
							this.dom.valueConstrOrNull = null;
							break;
						}
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				//
				//Constructing methods
				//
				
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// next is read and then incremented. The first call opens the key, the second
					// opens the value, and a third throws.
					switch ((this.dom.next)++)
					{
						case 0:
						{
							this.dom.keyConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.dom.keyConstrOrNull);
						}
						case 1:
						{
							this.dom.valueConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.dom.valueConstrOrNull);
						}
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					switch ((this.dom.next)++)
					{
						default:
						{
							throw SchemaException.err();
						}
					}
				}

				
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				
				public virtual void done()
				{
					SchemaException.ensure(!this.dom.isDone);
					// Requires exactly two nextFieldConstr calls. The disposePrevious that follows
					// converts the value builder, which no later call would do.
					SchemaException.ensure(this.dom.next == 2);
					this.disposePrevious();
					this.dom.isDone = true;
				}

				
				public JevaStructConstr(Constr a)
				{
					this.dom = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
				}
				
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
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

		//
		//Inner (non-static) classes
		//
		
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute()]
		public class JevaStructTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private ODBCParameter dom;
			
			//
			//Accessing the struct fields
			//
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// Field order matches the constructor: 0 is the key and 1 is the value. Any other
				// index throws.
				switch (fieldIndex)
				{
					case 0:
					{
						return new SchemaTraverser(SimpleVal.createString(this.dom.getKey()));
					}
					case 1:
					{
						return new SchemaTraverser(SimpleVal.createString(this.dom.getValue()));
					}
					default:
					{
						throw SchemaException.err();
					}
				}
			}

			
			/// <summary>
			/// Neither field has a default, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			
			public JevaStructTraverser(ODBCParameter a)
			{
				this.dom = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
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

		/// <summary>
		/// Entry point for building: get a Constr, feed both fields through asUntyped, then call
		/// dispose.
		/// </summary>
		[JavaFlags(25)]
		public static ODBCParameter.Constr constructor()
		{
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
