/*
 * Pairs an XPathSelector with an XPathFields value as one unchangeable key definition, and both
 * parts are required to be non-null. The setters return a new XSDKey with one part replaced.
 * Equality checks both parts with their eq, and the hash is computed once and cached. Constr and
 * its FieldConstr build a key field by field in a fixed order: selector first, then fields. The
 * shared next counter decides which field's constructor comes next and which finished one to
 * collect. FieldTraverser exposes the same two fields by index 0 and 1.
 */
namespace genrap.fileformatold.types.xml
{
	using System;
	using Debug = System.Diagnostics.Debug;

	using schema.runtime.types;
	using schema.runtime.datatypes;
	using schema.runtime.accessors;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.@internal;
	using schema.runtime.err;
	using java.text;
	using java.util;
	public class XSDKey : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(XSDKey));
		
		public const System.String TYPE_NAME = "XSDKey";
		
		private const int TYPE_HASH = - 1696848650;
		private void InitBlock()
		{
			hash = 0;
		}
		
		/// <summary>
		/// Cached hash, where 0 means not computed; GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		private readonly XPathSelector selector;
		
		private readonly XPathFields fields;
		
		private XSDKey(XPathSelector selector, XPathFields fields)
		{
			InitBlock();
			this.selector = selector;
			this.fields = fields;
		}
		
		/// <summary>
		/// The only way to get a new instance besides the setters; the constructor is private, so
		/// every XSDKey passes these non-null checks.
		/// </summary>
		public static XSDKey create(XPathSelector selector, XPathFields fields)
		{
			SchemaException.ensure(selector != null);
			SchemaException.ensure(fields != null);
			return new XSDKey(selector, fields);
		}
		
		public virtual XPathSelector getSelector()
		{
			return selector;
		}
		
		public virtual XPathFields getFields()
		{
			return fields;
		}
		
		/// <summary>
		/// Returns a new key with the given selector and the current fields.
		/// </summary>
		public virtual XSDKey setSelector(XPathSelector selector)
		{
			SchemaException.ensure(selector != null);
			return new XSDKey(selector, fields);
		}
		
		public virtual XSDKey setFields(XPathFields fields)
		{
			SchemaException.ensure(fields != null);
			return new XSDKey(selector, fields);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is XSDKey) && eq((XSDKey) obj);
		}
		
		public virtual bool eq(XSDKey obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// True only when both the selector and the fields compare equal.
			return eqSelector(this, obj) && eqFields(this, obj) ? true : false;
		}
		
		private static bool eqSelector(XSDKey o1, XSDKey o2)
		{
			XPathSelector val1 = o1.getSelector();
			XPathSelector val2 = o2.getSelector();
			// Two nulls count as equal; one null, or a failing eq, gives false.
			return val1 == null?(val2 == null?true:false):(val2 == null || !val1.eq(val2)?false:true);
		}
		
		private static bool eqFields(XSDKey o1, XSDKey o2)
		{
			XPathFields val1 = o1.getFields();
			XPathFields val2 = o2.getFields();
			return val1 == null?(val2 == null?true:false):(val2 == null || !val1.eq(val2)?false:true);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("selector=");
			sb.Append(getSelector());
			sb.Append(", ");
			sb.Append("fields=");
			sb.Append(getFields());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Mixes TYPE_HASH with each part's hash plus a fixed offset, all combined by XOR.
				int result = TYPE_HASH;
				result ^= (selector.GetHashCode() + -307812049);
				result ^= (fields.GetHashCode() + 1695795209);
				// A result of 0 is replaced by TYPE_HASH so the cache still reads as computed.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		public class Constr
		{
			/// <summary>
			/// Number of field constructors handed out so far: 0 means none, 1 means the selector
			/// was started, and 2 means the fields were started.
			/// </summary>
			private int next;
			private bool isDone;
			private XPathSelector.Constr selectorConstrOrNull;
			private XPathFields.Constr fieldsConstrOrNull;
			private XPathSelector selectorVal;
			private XPathFields fieldsVal;
			/// <summary>
			/// Do not instantiate.
			/// </summary>
			public Constr()
			{
				next = 0;
				isDone = false;
				selectorConstrOrNull = null;
				fieldsConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			
			public virtual XSDKey dispose()
			{
				SchemaException.ensure(isDone);
				// create repeats the non-null checks on the collected values.
				return XSDKey.create(selectorVal, fieldsVal);
			}
			
			public new virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			public class FieldConstr : StructConstr
			{
				public FieldConstr(Constr enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(Constr enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private Constr enclosingInstance;
				public Constr Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				
				private void  disposePrevious()
				{
					// next - 1 is the index of the field constructor started last. -1 means none
					// has been started yet, so there is nothing to collect.
					switch (Enclosing_Instance.next - 1)
					{
						
						case -1: 
							break;
						
						
						case 0: 
							SchemaException.ensure(Enclosing_Instance.selectorConstrOrNull != null);
							Enclosing_Instance.selectorVal = Enclosing_Instance.selectorConstrOrNull.dispose();
							Enclosing_Instance.selectorConstrOrNull = null;
							break;
						
						
						case 1: 
							SchemaException.ensure(Enclosing_Instance.fieldsConstrOrNull != null);
							Enclosing_Instance.fieldsVal = Enclosing_Instance.fieldsConstrOrNull.dispose();
							Enclosing_Instance.fieldsConstrOrNull = null;
							break;
						
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment picks the field to start and advances next. Trace: the first
					// call returns a selector constructor and sets next to 1. The second collects
					// selectorVal and returns a fields constructor, setting next to 2. A third
					// call collects fieldsVal and then throws, with next already 3.
					switch (Enclosing_Instance.next++)
					{
						
						case 0: 
							Enclosing_Instance.selectorConstrOrNull = XPathSelector.constructor();
							return Enclosing_Instance.selectorConstrOrNull.asUntyped();
						
						
						case 1: 
							Enclosing_Instance.fieldsConstrOrNull = XPathFields.constructor();
							return Enclosing_Instance.fieldsConstrOrNull.asUntyped();
							
						default: 
							throw SchemaException.err();
						
					}
				}
				
				
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					// The switch has only a default case, so every call throws, after collecting
					// the previous field and advancing next.
					switch (Enclosing_Instance.next++)
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				
				public virtual void  done()
				{
					SchemaException.ensure(!Enclosing_Instance.isDone);
					// Both fields must have been started. disposePrevious then collects fieldsVal,
					// and the earlier nextFieldConstr call already collected selectorVal.
					SchemaException.ensure(Enclosing_Instance.next == 2?true:false);
					disposePrevious();
					Enclosing_Instance.isDone = true;
				}
				public new virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		public class FieldTraverser : StructTraverser
		{
			public FieldTraverser(XSDKey enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(XSDKey enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private XSDKey enclosingInstance;
			public XSDKey Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// Index 0 is the selector and 1 is the fields, matching the order Constr builds
				// them; any other index throws.
				switch (fieldIndex)
				{
					
					case 0: 
						return Enclosing_Instance.getSelector().traverser();
					
					
					case 1: 
						return Enclosing_Instance.getFields().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				// Returns false for every index.
				return false;
			}
			public new virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		public static Constr constructor()
		{
			return new Constr();
		}
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
