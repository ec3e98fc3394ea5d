/*
 * Holds an immutable qualified name made of an optional namespace string and a required name
 * string, and lets the schema runtime read it and build it field by field. Values come only from
 * create or the set methods, each of which returns a new instance, and they are compared and
 * hashed by both strings. Constr collects the two fields in order, namespace first and then name,
 * through the XPathQNameConstr callbacks, and dispose turns them into a value once done has run.
 * XPathQNameTraverser exposes the same two fields by index: 0 for namespace and 1 for name.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformatold.types.xml
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XPathQName:ImmObject
	{
		public static readonly Schema SCHEMA = XPathTypesSchema.SCHEMA;

		public const String TYPE_NAME = "XPathQName";

		private const int TYPE_HASH = 1498991615;

		/** hashCode cached.<br><tt>0</tt> means not computed. */
		private int hash = 0;

		private readonly String @namespace;

		private readonly String name;

		/**
	 * @param namespace optional
         * @param name required
	 */
		private XPathQName(String @namespace, String name)
		{
			this.@namespace = @namespace; this.name = name;
		}


		/// <summary>
		/// Rejects a null name but accepts a null namespace, which stands for no namespace.
		/// </summary>
		public static XPathQName create(String namespaceOrNull, String name)
		{
			SchemaException.ensure(name != null);
			return new XPathQName(namespaceOrNull, name);
		}

		public virtual String tryGetNamespace()
		{
			return this.@namespace;
		}

		public virtual String getName()
		{
			return this.name;
		}

		public virtual XPathQName setNamespace(String namespaceOrNull)
		{
			return new XPathQName(namespaceOrNull, this.name);
		}

		/// <summary>
		/// Rechecks the name here because this calls the private constructor directly rather than
		/// going through create.
		/// </summary>
		public virtual XPathQName setName(String name)
		{
			SchemaException.ensure(name != null);
			return new XPathQName(this.@namespace, name);
		}


		public override bool Equals(Object obj)
		{
			return ((obj is XPathQName) && (this.eq((XPathQName)obj)));
		}

		public virtual bool eq(XPathQName obj)
		{
			if (obj == null) 
				return false;
			if (this == obj) //performance
				return true;
			return (eqNamespace(this,obj) && eqName(this,obj));
		}

		private static bool eqNamespace(XPathQName o1, XPathQName o2)
		{
			String f1 = o1.tryGetNamespace();
			String f2 = o2.tryGetNamespace();
			// Two absent namespaces are equal, and an absent namespace never equals a present one.
			return (f1==null ? f2==null : (f2!=null && StringImpl.equals(f1, f2)));
		}

		private static bool eqName(XPathQName o1, XPathQName o2)
		{
			String f1 = o1.getName();
			String f2 = o2.getName();
			return (f1==null ? f2==null : (f2!=null && StringImpl.equals(f1, f2)));
		}


		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("namespace="); sb.append(this.tryGetNamespace()); sb.append(", ");
			sb.append("name="); sb.append(this.getName());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Zero marks an uncomputed hash, so a computed result of zero is stored as TYPE_HASH
			// instead; otherwise every call would recompute it.
			if (this.hash == 0) {
				int hash = TYPE_HASH;
				// An absent namespace contributes the bare constant, while a present one adds its
				// string hash to that same constant.
				hash ^= (this.@namespace==null ? 2015939083 : StringImpl.hashCode(this.@namespace)+2015939083);
				hash ^= StringImpl.hashCode(this.name)-605825061;
				this.hash = (hash==0 ? TYPE_HASH : hash);
			}
			return this.hash;
		}


		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new XPathQNameTraverser(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}


		public class Constr
		{
			/// <summary>
			/// Index of the next field to open: 0 for namespace, 1 for name, and 2 once both have
			/// been opened or skipped.
			/// </summary>
			private int next = 0;
			private bool isDone = false;
			private SimpleConstr namespaceConstrOrNull = null;
			private SimpleConstr nameConstrOrNull = null;
			private String namespaceVal;
			private String nameVal;

			public Constr(){}//defeat java and C# obvious-constructor-warning
			

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new XPathQNameConstr(this));
			}


			/**Also closes traversal*/
			public virtual XPathQName dispose()
			{
				// Fails unless the XPathQNameConstr done step has run, and create then rechecks
				// that a name was supplied.
				SchemaException.ensure(this.isDone);
				return XPathQName.create(namespaceVal, nameVal);
			}


			[JavaFlags(32)]
			public class XPathQNameConstr:StructConstr
			{
				[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private XPathQName.Constr constr;
				private void disposePrevious()
				{
					// Finishes the field opened by the previous call, found as next-1, where -1
					// means nothing has been opened yet. For field 0 the constructor may be null
					// because skipNextOptField left it unset, but field 1 must have a constructor.
					switch (constr.next-1) {
					case -1:
						break;
					case 0:
						if (constr.namespaceConstrOrNull != null) {
							constr.namespaceVal = constr.namespaceConstrOrNull.dispose().asString();
							constr.namespaceConstrOrNull = null;
						}
						break;
					case 1:
						SchemaException.ensure(constr.nameConstrOrNull != null);
						constr.nameVal = constr.nameConstrOrNull.dispose().asString();
						constr.nameConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}


				public virtual UntypedConstr nextFieldConstr()
				{
					// Example: the first call sees next 0, finishes nothing and opens the
					// namespace. The second reads the namespace, opens the name and leaves next at
					// 2. A third call finishes the name and then throws.
					this.disposePrevious(); switch ((constr.next++)) {
					case 0:
						constr.namespaceConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(constr.namespaceConstrOrNull);
					case 1:
						constr.nameConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(constr.nameConstrOrNull);
					default:
						throw SchemaException.err();
					}
				}

				public virtual void skipNextOptField()
				{
					// Only the namespace, field 0, is optional. Skipping it leaves the value null
					// and the constructor unset, so the following disposePrevious reads nothing
					// for it.
					this.disposePrevious(); switch ((constr.next++)) {
					case 0:
						constr.namespaceVal = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				public virtual void skipNextDefField()
				{
					// No field has a default value, so this always throws; isDefault in the
					// traverser likewise always answers false.
					throw SchemaException.err();
				}

				public virtual void done()
				{
					SchemaException.ensure(!constr.isDone);
					// Both fields must have been opened or skipped, and the name is read from its
					// constructor here before the value is marked complete.
					SchemaException.ensure(constr.next==2);
					this.disposePrevious(); constr.isDone = true;
				}
				
				public XPathQNameConstr(XPathQName.Constr constr){this.constr = constr;}
			}
		}

		[JavaFlags(32)]
		public class XPathQNameTraverser:StructTraverser
		{
			[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private XPathQName qname;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex) {
				case 0:
					// A null result stands for the absent optional namespace.
					if (qname.tryGetNamespace() == null) {
						return null;
					} else {
						return new SchemaTraverser(SimpleVal.createString(qname.tryGetNamespace()));
					}
				case 1:
					return new SchemaTraverser(SimpleVal.createString(qname.getName()));
				default:
					throw SchemaException.err();
				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public XPathQNameTraverser(XPathQName qname){this.qname = qname;}
		}
	}
}
