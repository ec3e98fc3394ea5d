/*
 * An immutable value holding two required strings, uri and xsd, with value equality, a cached hash
 * and two accessor objects for the schema runtime. Constr builds one through FieldConstr: the
 * caller asks for the uri builder, then the xsd builder, fills each, calls done, and finally calls
 * dispose, which passes the collected strings to create. A field's string is read from its builder
 * only when the next field is requested or done runs, so values are captured in request order.
 * FieldTraverser reads the same two fields back by index. SCHEMA is created from a fresh builder's
 * untyped view.
 */
namespace genrap.fileformatold.types.ufn;

using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

/// <summary>
/// Immutable pair of a URI and an XSD string, both required to be non-null.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XMLFile : ImmObject
{
    [JavaFlags(41)]
    public class Constr
    {	
        /// <summary>
        /// Index of the next field to hand out: 0 is uri, 1 is xsd, 2 means both have been
        /// requested.
        /// </summary>
        private int next;
        /// <summary>
        /// Set only by done; dispose requires it, and done refuses to run a second time.
        /// </summary>
        private bool isDone;
        /// <summary>
        /// Each builder slot is filled when nextFieldConstr hands it out and cleared once
        /// disposePrevious has read its string, so it is non-null only while that field is open.
        /// </summary>
        private SimpleConstr uriConstrOrNull;
        private SimpleConstr xsdConstrOrNull;
        /// <summary>
        /// Neither value is assigned in the constructor, so both stay null until their builder is
        /// disposed; create then rejects a null left behind.
        /// </summary>
        private string uriVal;
        private string xsdVal;

		[JavaFlags(2)]
		public Constr()
		{
			next = 0;
			isDone = false;
			uriConstrOrNull = null;
			xsdConstrOrNull = null;
			return;
		}

        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr(new Constr.FieldConstr(this));
        }

        /// <summary>
        /// Each call passes the stored strings to create again, so two dispose calls return equal
        /// but distinct instances.
        /// </summary>
        public virtual XMLFile dispose()
        {
            SchemaException.ensure(isDone);
            return XMLFile.create(uriVal, xsdVal);
        }

        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        public class FieldConstr : StructConstr
        {
            private void disposePrevious()
            {
                // Disposes the field builder handed out last; next - 1 is -1 when no field has
                // been requested yet.
                switch(outer.next - 1)
                {
                case -1:
                    break;
                case 0:
                    // Clearing the slot after use means a second dispose of the same field finds
                    // null here and raises.
                    SchemaException.ensure(outer.uriConstrOrNull != null);
                    outer.uriVal = outer.uriConstrOrNull.dispose().asString();
                    outer.uriConstrOrNull = null;
                    break;
                case 1:
                    SchemaException.ensure(outer.xsdConstrOrNull != null);
                    outer.xsdVal = outer.xsdConstrOrNull.dispose().asString();
                    outer.xsdConstrOrNull = null;
                    break;
                default:
                    // Reached once next has passed 2. For example, a third nextFieldConstr call
                    // leaves next at 3, and any later call lands here.
                    throw SchemaException.err();
                }
            }

            public virtual UntypedConstr nextFieldConstr()
            {
                // disposePrevious must run before next is advanced, because it uses next to find
                // the open field. For example, the first call sees next 0, closes nothing and
                // returns the uri builder with next at 1. The second call sees next 1, stores
                // uriVal, and returns the xsd builder with next at 2.
                disposePrevious();
                int current = outer.next;
                outer.next = current + 1;
                switch(current)
                {
                case 0:
                    outer.uriConstrOrNull = SimpleConstr.create();
                    return new UntypedConstr(outer.uriConstrOrNull);

                case 1:
                    outer.xsdConstrOrNull = SimpleConstr.create();
                    return new UntypedConstr(outer.xsdConstrOrNull);

                // next has already advanced to 3 when this raises, so a later done also fails its
                // next == 2 check.
                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Both fields are required, so skipping always raises after advancing.
            /// </summary>
            public virtual void skipNextOptField()
            {
                disposePrevious();
                outer.next = outer.next + 1;
                throw SchemaException.err();
            }

            public virtual void skipNextDefField()
            {
                // Raises without touching next or any builder slot.
                throw SchemaException.err();
            }

            public virtual void done()
            {
                bool flag = true;
                // XOR with true is true only while isDone is false, so a second done call raises.
                SchemaException.ensure((outer.isDone ^ flag));
                // Both fields must have been requested before done(); the xsd value is taken by
                // the disposePrevious call below.
                SchemaException.ensure(outer.next == 2);
                // With next at 2 this takes case 1, storing xsdVal and clearing the xsd builder.
                disposePrevious();
                outer.isDone = true;
            }
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private XMLFile.Constr outer;
			public FieldConstr(XMLFile.Constr a)
			{
				outer = a;
				if(a == null)
				{
					ObjectImpl.getClass(a);
				}
				return;
			}

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
	}

	public static readonly Schema SCHEMA = Schema.create(XMLFile.constructor().asUntyped());
	public const string TYPE_NAME = "XMLFile";
	/// <summary>
	/// This is the starting value for GetHashCode and the substitute when the mixed hash comes out
	/// as zero.
	/// </summary>
	private const int TYPE_HASH = -1227232749;
	/// <summary>
	/// This is not readonly because GetHashCode fills it on first use.
	/// </summary>
	private int hash;
	private readonly string uri;
	private readonly string xsd;

	/// <summary>
	/// This skips null checks. create and the setters call it only after checking the argument they
	/// supply, and the other field is copied from an instance that already passed those checks.
	/// </summary>
	private XMLFile(string uri, string xsd) {
		hash = 0;
		this.uri = uri;
		this.xsd = xsd;
	}

	/// <summary>
	/// Both strings must be non-null; a null uri or xsd raises a SchemaException.
	/// </summary>
	public static XMLFile create(string uri, string xsd) {
		int flag;
		if(uri == null) {
			flag = 0;
		} else {
			flag = 1;
		}
		SchemaException.ensure(flag != 0);
		int flag1;
		if(xsd == null) {
			flag1 = 0;
		} else {
			flag1 = 1;
		}
		SchemaException.ensure(flag1 != 0);
		return new XMLFile(uri, xsd);
	}

	public virtual string getUri() {
		return uri;
	}

	public virtual string getXsd() {
		return xsd;
	}

	/// <summary>
	/// Returns a new instance with xsd carried over; the receiver is unchanged.
	/// </summary>
	public virtual XMLFile setUri(string uri) {
		int flag;
		if(uri == null) {
			flag = 0;
		} else {
			flag = 1;
		}
		SchemaException.ensure(flag != 0);
		return new XMLFile(uri, xsd);
	}

	public virtual XMLFile setXsd(string xsd) {
		int flag;
		if(xsd == null) {
			flag = 0;
		} else {
			flag = 1;
		}
		SchemaException.ensure(flag != 0);
		return new XMLFile(uri, xsd);
	}

	/// <summary>
	/// A null obj fails the type test, so it gives false before eq runs.
	/// </summary>
	public override bool Equals(object obj) {
		int flag;
		if(!(obj is XMLFile)|| !eq((XMLFile)obj)) {
			flag = 0;
		} else {
			flag = 1;
		}
		return flag != 0;
	}

	public virtual bool eq(XMLFile obj) {
		if(obj == null) {
			return false;
		}
		// The same reference short-circuits both field comparisons.
		if((object)this == (object)obj) {
			return true;
		}
		int flag;
		// Both fields must match, and eqXsd is not evaluated when the uris differ.
		if(!eqUri(this, obj)|| !eqXsd(this, obj)) {
			flag = 0;
		} else {
			flag = 1;
		}
		return flag != 0;
	}

	private static bool eqUri(XMLFile o1, XMLFile o2) {
		string s = o1.getUri();
		string s1 = o2.getUri();
		int flag;
		// Null-tolerant comparison, though create and the setters never allow a null value.
		if(s == null) {
			if(s1 != null) {
				flag = 0;
			} else {
				flag = 1;
			}
		} else
		if(s1 == null|| !StringImpl.equals(s, s1)) {
			flag = 0;
		} else {
			flag = 1;
		}
		return flag != 0;
	}

	/// <summary>
	/// Applies the same null-tolerant rule as eqUri, to the xsd strings.
	/// </summary>
	private static bool eqXsd(XMLFile o1, XMLFile o2) {
		string s = o1.getXsd();
		string s1 = o2.getXsd();
		int flag;
		if(s == null) {
			if(s1 != null) {
				flag = 0;
			} else {
				flag = 1;
			}
		} else
		if(s1 == null|| !StringImpl.equals(s, s1)) {
			flag = 0;
		} else {
			flag = 1;
		}
		return flag != 0;
	}

	/// <summary>
	/// The strings are appended without quotes: a uri of a and an xsd of b print as {uri=a, xsd=b}.
	/// </summary>
	public override string ToString() {
        StringBuffer a = new StringBuffer();
		a.append("{");
		a.append("uri=");
		a.append(getUri());
		a.append(", ");
		a.append("xsd=");
		a.append(getXsd());
		a.append("}");
		return a.ToString();
	}

	public override int GetHashCode() {
		// Zero marks an uncomputed hash; a computed zero is replaced by TYPE_HASH so the cache is
		// not recomputed on every call.
		if(hash == 0) {
			int i = TYPE_HASH;
			// Each field's string hash is offset by its own constant before being XORed in, so
			// swapping the uri and xsd values generally changes the result.
			i ^= StringImpl.hashCode(uri) + 1227390492;
			i ^= StringImpl.hashCode(xsd) + 1227393401;
			hash = i != 0 ? i : TYPE_HASH;
		}
		return hash;
	}

	/// <summary>
	/// Each call wraps this instance in a new FieldTraverser, which reads the fields through the
	/// getters.
	/// </summary>
	public virtual SchemaTraverser traverser() {
		return new SchemaTraverser(new FieldTraverser(this));
	}

	[JavaFlags(25)]
    public static XMLFile.Constr constructor() {
        return new XMLFile.Constr();
    }

    [InnerAttribute]
	[JavaFlags(32)]
	[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
	public class FieldTraverser : StructTraverser
	{
		/// <summary>
		/// Field indices match the builder order: 0 is uri, 1 is xsd; any other index raises.
		/// </summary>
		public virtual SchemaTraverser tryGetField(int fieldIndex) {
			switch(fieldIndex)
			{
			case 0:
				// Each call wraps the current string in a new string SimpleVal and
				// SchemaTraverser.
				return new SchemaTraverser(SimpleVal.createString(outer.getUri()));

			case 1:
				return new SchemaTraverser(SimpleVal.createString(outer.getXsd()));
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Neither field has a default value, so this is always false.
		/// </summary>
		public virtual bool isDefault(int fieldIndex) {
			return false;
		}

        [EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private XMLFile outer;
		public FieldTraverser(XMLFile a)
		{
			outer = a;
			if(a == null)
			{
				ObjectImpl.getClass(a);
			}
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        [JavaFlags(4227073)]
        public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
