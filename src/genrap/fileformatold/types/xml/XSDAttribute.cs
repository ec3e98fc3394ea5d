/*
 * Represents an attribute as a pair of a non-null name string and a non-null XMLType, with setters
 * that return a new XSDAttribute instead of changing the existing one. Equality compares both
 * fields, and the hash is computed once from them and cached. The nested Constr fills the two
 * fields in a fixed order: its ConstrStruct hands out a string constructor for field 0, then an
 * XMLType constructor for field 1. Each finished constructor is turned into a value when the next
 * field is requested or on done, and dispose then builds the attribute through create.
 * StructTraverserImpl exposes the same two fields by index for reading.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.types;

namespace genrap.fileformatold.types.xml
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XSDAttribute : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(XSDAttribute));
		public const string TYPE_NAME = "XSDAttribute";
		const int TYPE_HASH = 0x46F2A3F3;

		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		int hash;
		readonly string name;
		readonly XMLType xmlType;

		private XSDAttribute(string name, XMLType xmlType)
		{
            hash = 0;
			this.name = name;
			this.xmlType = xmlType;
		}

		/// <summary>
		/// The public way to build from values; both arguments must be non-null, which
		/// Constr.dispose also relies on.
		/// </summary>
		public static XSDAttribute create(string name, XMLType xmlType)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(xmlType != null);
			return new XSDAttribute(name, xmlType);
		}
		[JavaFlags(0x19)]
		public static Constr constructor() {return new Constr();}

		public virtual string getName()
		{
			return name;
		}

		public virtual XMLType getXmlType()
		{
			return xmlType;
		}

		public virtual XSDAttribute setName(string name)
		{
			SchemaException.ensure(name != null);
			return new XSDAttribute(name, xmlType);
		}

		public virtual XSDAttribute setXmlType(XMLType xmlType)
		{
			SchemaException.ensure(xmlType != null);
			return new XSDAttribute(name, xmlType);
		}

		public override bool Equals(object obj)
		{
			return obj is XSDAttribute && eq((XSDAttribute) obj);
		}

		public virtual bool eq(XSDAttribute obj)
		{
			if(obj == null)             return false;
			// Same reference short-circuits before comparing fields.
			if(((object)this == (object)obj))  return true;

			return
				eqName (this, obj) &&
				eqXmlType (this, obj);
		}

		private static bool eqName (XSDAttribute o1, XSDAttribute o2)
		{
			string _name0 = o1.getName();
			string _name1 = o2.getName();
			return 	_name0==null ? _name1==null : (_name1 != null && StringImpl.equals(_name0, _name1));
		}

		private static bool eqXmlType (XSDAttribute o1, XSDAttribute o2)
		{
			XMLType _xmlType0 = o1.getXmlType();
			XMLType _xmlType1 = o2.getXmlType();
			return 	_xmlType0==null ? _xmlType1==null : (_xmlType1 != null && _xmlType0.eq(_xmlType1));
		}

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();

			sb.append("{");

			sb.append("name=");
			sb.append(getName());
			sb.append(", ");

			sb.append("xmlType=");
			sb.append(getXmlType());

			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if(hash == 0)
			{
				int result = TYPE_HASH;

				result ^= StringImpl.hashCode(name) - 0x241C2825;
				result ^= xmlType.GetHashCode() - 0x033F2F5F;

				// If the mixed value happens to be 0, TYPE_HASH is stored instead, so the zero
				// marker never leaves the cache looking empty and forcing recomputation on every
				// call.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new StructTraverserImpl(this)); }

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x29)]
		public class Constr
		{
		[JavaFlags(2)]
		public Constr()
		{
			this.next = 0;
			this.isDone = false;
            this.nameConstrOrNull = null;
            this.xmlTypeConstrOrNull = null;
		}

		public virtual UntypedConstr asUntyped() {
			return new UntypedConstr(new ConstrStruct(this)); }

		public virtual XSDAttribute dispose()
		{
			SchemaException.ensure(isDone);

			return XSDAttribute.create (nameVal,xmlTypeVal);
		}

		/// <summary>
		/// Index of the next field to hand out: 0 name, 1 xmlType, 2 all fields given.
		/// </summary>
		int next;
		bool isDone;
		schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

		string nameVal;
		XMLType.Constr xmlTypeConstrOrNull;

		XMLType xmlTypeVal;


			[JavaFlags(0x20)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class ConstrStruct : schema.runtime.accessors.constructors.StructConstr
			{
				private XSDAttribute.Constr outer;
				void disposePrevious()
				{
					// next-1 selects the field whose constructor was handed out last: -1 before
					// any field, 0 after the name constructor, 1 after the xmlType constructor.
					switch(outer.next-1)
					{
						case -1:
							break;
						case 0:
							SchemaException.ensure(outer.nameConstrOrNull != null);
							// The finished constructor is converted to its string and the
							// reference cleared, so each field is disposed once.
							outer.nameVal = outer.nameConstrOrNull.dispose().asString();
							outer.nameConstrOrNull = null;
							break;
						case 1:
                            SchemaException.ensure(outer.xmlTypeConstrOrNull != null);
							outer.xmlTypeVal = outer.xmlTypeConstrOrNull.dispose();
							outer.xmlTypeConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: the case uses the current index while next already points at
					// the following field, e.g. next 0 hands out the name constructor and leaves
					// next at 1.
					switch(outer.next++)
					{
						case 0:  outer.nameConstrOrNull = SimpleConstr.create();
										  return new UntypedConstr(outer.nameConstrOrNull);
						case 1:  outer.xmlTypeConstrOrNull = XMLType.constructor();
										  return outer.xmlTypeConstrOrNull.asUntyped();
					}
					// Asking for a third field ends here with an error.
					throw SchemaException.err();
				}
				public virtual void skipNextOptField()
				{
					disposePrevious();
					outer.next++;
					throw SchemaException.err();
				}
				/// <summary>
				/// Neither field has a default, so skipping one by default is always rejected.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				public virtual void done()
				{
                    bool _tmpVar = true;
					SchemaException.ensure(outer.isDone ^ _tmpVar);
					// Both fields must have been requested; done then disposes the xmlType
					// constructor, completing the values that dispose passes to create.
					SchemaException.ensure(outer.next == 2);

					disposePrevious();
					outer.isDone = true;
				}
				public ConstrStruct(Constr arg0) {outer = arg0;}

				[JavaFlags(0x408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(0x408001)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(0x408001)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		}

		[JavaFlags(0x20)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : StructTraverser
		{
			private XSDAttribute outer;
			/// <summary>
			/// Field indices match the construction order: 0 is the name wrapped as a simple string
			/// value, and 1 delegates to the XMLType's own traverser; any other index is an error.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch(fieldIndex) {
					case 0:  return new SchemaTraverser(SimpleVal.createString(outer.getName()));
					case 1:  return  outer.getXmlType().traverser();
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// No field has a default value, so the answer is false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				return false; }
			public StructTraverserImpl(XSDAttribute arg0) {outer = arg0;}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(0x408005)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
