/*
 * Represents an immutable record that pairs a non-null name string with a non-null DataSourceBody.
 * The setters return modified copies, and equality and hashing combine both fields. Constr builds
 * an instance field by field: its StructConstr adapter hands out a builder for the name, then for
 * the body, and collects each finished value when the next field starts or when done() is called.
 * dispose() then creates the record. TraverserAdapter exposes the two fields by index in the same
 * order (0 is name, 1 is body) for reading.
 */
using genrap.fileformat.types.config;

using System;
using java.io;
using ocean.common;
using java.math;
using System.ComponentModel;
using java.util;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using com.ms.vjsharp.cor;
using com.ms.vjsharp;

namespace genrap.fileformat.types.config {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSource
        :
        ImmObject
    {
    public static readonly Schema SCHEMA = new Schema(typeof(DataSource));

    public const String TYPE_NAME = "DataSource";

    private const int TYPE_HASH = -1029031803;

    /// <summary>
    /// Cached hash code, where 0 means not computed; GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly String name;

    private readonly DataSourceBody body;

    private DataSource(String name, DataSourceBody body)
        {
        hash = 0;
        this.name = name;
        this.body = body;
        }

    /// <summary>
    /// The only public way to make an instance; both arguments must be non-null, which the setters
    /// and the builder also go through.
    /// </summary>
    public static DataSource create(String name, DataSourceBody body)
        {
        SchemaException.ensure(name != null);
        SchemaException.ensure(body != null);
        return new DataSource(name, body);
        }

    public virtual String getName()
        {
        return name;
        }

    public virtual DataSourceBody getBody()
        {
        return body;
        }

    /// <summary>
    /// Returns a new record with the name replaced and the same body; the receiver is left
    /// unchanged.
    /// </summary>
    public virtual DataSource setName(String name)
        {
        SchemaException.ensure(name != null);
        return new DataSource(name, body);
        }

    /// <summary>
    /// Returns a new record with the body replaced and the same name; the receiver is left
    /// unchanged.
    /// </summary>
    public virtual DataSource setBody(DataSourceBody body)
        {
        SchemaException.ensure(body != null);
        return new DataSource(name, body);
        }

    public override bool Equals(Object obj)
        {
        return obj is DataSource && eq((DataSource)obj);
        }

    public virtual bool eq(DataSource obj)
        {
        if (obj == null)
            {
            return false;
            }
            

        if (this == obj)
            {
            return true;
            }

            
        // Field-wise equality: the names are compared as strings and the bodies with
        // DataSourceBody.eq.
        if (eqName(this, obj) &&
                eqBody(this, obj))
            {
            return true;
            }

        return false;
        }


    /// <summary>
    /// Treats two null names as equal and a null paired with a non-null name as unequal.
    /// </summary>
    private static bool eqName(DataSource o1, DataSource o2)
        {
        String a = o1.getName();
        String b = o2.getName();
        return a == null ? b == null : b != null && StringImpl.equals(a, b);
        }


    /// <summary>
    /// Compares the bodies by value through eq rather than by reference, using the same null rules
    /// as eqName.
    /// </summary>
    private static bool eqBody(DataSource o1, DataSource o2)
        {
        DataSourceBody a = o1.getBody();
        DataSourceBody b = o2.getBody();
        return a == null ? b == null : b != null && a.eq(b);
        }


    public override String ToString()
        {
        java.lang.StringBuffer result = new java.lang.StringBuffer();
        result.append("{");
        result.append("name=");
        result.append(getName());
        result.append(", ");
        result.append("body=");
        result.append((Object)getBody()
            );

            
        result.append("}");
            
            
        return result.ToString();
        }

    /// <summary>
    /// Starts from the type constant and XORs in the name hash and the body hash, each shifted by
    /// its own constant, so the same value placed in a different field does not cancel out.
    /// </summary>
    public override int GetHashCode()
        {
        if (hash == 0)
            {
            int result = -1029031803;
            result ^= StringImpl.hashCode(name)
                + -605825061;
                
            result ^= body.GetHashCode()
                + -606169358;
                

            // A zero result is replaced by the type constant, because 0 marks the cache as empty.
            hash = result != 0 ? result : -1029031803;
            }
                
        return hash;
        }

        
    public virtual SchemaTraverser traverser()
        {
        return new SchemaTraverser(new TraverserAdapter(this));
        }

        
    [JavaFlags(25)]
    public static Constr constructor()
        {
        return new Constr();
        }


    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
        {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
        }


    [JavaFlags(41)]
    public class Constr
            
        {
        /// <summary>
        /// Index of the next field to start: 0 is name and 1 is body; it reaches 2 after both have
        /// been started.
        /// </summary>
        private int next;

        /// <summary>
        /// Set by done(); dispose() refuses to build until this is true.
        /// </summary>
        private bool isDone;

        /// <summary>
        /// Builder for the field currently in progress; it is cleared once its value has been moved
        /// into nameVal or bodyVal.
        /// </summary>
        private SimpleConstr nameConstrOrNull;

        private DataSourceBody.Constr bodyConstrOrNull;

        private String nameVal;

        private DataSourceBody bodyVal;

        [JavaFlags(2)]
        public Constr()
            {
            next = 0;
            isDone = false;
            nameConstrOrNull = null;
            bodyConstrOrNull = null;
            }

        public virtual UntypedConstr asUntyped()
            {
            return new UntypedConstr(new ConstrAdapter(this));
            }
            
        /// <summary>
        /// create checks again that both collected values are non-null.
        /// </summary>
        public virtual DataSource dispose()
            {
            SchemaException.ensure(isDone);
            return DataSource.create(nameVal, bodyVal);
            }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
            {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
            }


        [JavaFlags(4227073)]
        public override String ToString()
            {
            return ObjectImpl.jloToString(this);
            }


        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        public class ConstrAdapter
                :
                StructConstr
            {
            
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Constr owner;
                
            /// <summary>
            /// Finishes the builder for field next-1. When next is 0 there is no previous field and
            /// nothing happens.
            /// </summary>
            private void disposePrevious()
                {
                switch (owner.next - 1)
                    {
                    case -1:
                        break;

                    case 0:
                        SchemaException.ensure(owner.nameConstrOrNull != null);
                        owner.nameVal = owner.nameConstrOrNull.dispose().asString();
                        owner.nameConstrOrNull = null;
                        break;
                    
                    case 1:
                        SchemaException.ensure(owner.bodyConstrOrNull != null);
                        owner.bodyVal = owner.bodyConstrOrNull.dispose();
                        owner.bodyConstrOrNull = null;
                        break;
                    
                    default: throw SchemaException.err();
                    }
                }


            /// <summary>
            /// Trace: the first call (next=0) finishes nothing, returns a string builder for name
            /// and sets next to 1. The second call stores the name, returns a DataSourceBody
            /// builder and sets next to 2. A third call would store the body, then fail at index 2.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
                {
                disposePrevious();
                switch (owner.next++
                        )
                    {
                    case 0:
                        owner.nameConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(owner.nameConstrOrNull);
                    
                    case 1:
                        owner.bodyConstrOrNull = DataSourceBody.constructor();
                        return owner.bodyConstrOrNull.asUntyped();
                    
                    default: throw SchemaException.err();
                    }
                }


            /// <summary>
            /// There are no optional fields, so this always raises an error, though only after
            /// finishing the previous field and advancing next.
            /// </summary>
            public virtual void skipNextOptField()
                {
                disposePrevious();
                switch (owner.next++
                        )
                    {
                    default: throw SchemaException.err();
                    }
                }


            /// <summary>
            /// There are no fields with defaults, so this always raises an error.
            /// </summary>
            public virtual void skipNextDefField()
                {
                throw SchemaException.err();
                }

                
            /// <summary>
            /// Requires that exactly both fields were started and that done() has not already been
            /// called. It finishes the body builder, which has not been collected yet.
            /// </summary>
            public virtual void done()
                {
                SchemaException.ensure(!owner.isDone);
                SchemaException.ensure(owner.next == 2);
                disposePrevious();
                owner.isDone = true;
                }


            public ConstrAdapter(Constr owner)
                {
                this.owner = owner;
                if (owner == null)
                    {
                    ObjectImpl.getClass(owner);
                    }
                }


            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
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


    [InnerAttribute]
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class TraverserAdapter
            :
            StructTraverser
        {
            
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private DataSource source;
                
        /// <summary>
        /// Index 0 wraps the name as a string value and index 1 delegates to the body's own
        /// traverser. Any other index raises an error.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
            switch (fieldIndex)
                {
                case 0: return new SchemaTraverser(SimpleVal.createString(source.getName()));
                
                case 1: return source.getBody().traverser();
                
                default: throw SchemaException.err();
                }
            }

        /// <summary>
        /// Always false, because neither field has a default value.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
            {
            return false;
            }


        public TraverserAdapter(DataSource source)
            {
            this.source = source;
            if (source == null)
                {
                ObjectImpl.getClass(source);
                }
            }


        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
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
}
