/*
 * Holds an immutable image record of width, heigth and binary data, with equality, hashing and
 * text output over all three fields. Factories and setters always build a fresh instance, and
 * create and setData require non-null data. The nested Constr fills the fields in a fixed order
 * (width, heigth, data) through the schema runtime's struct-constructor calls and produces the
 * record in dispose. ImageTraverser reads the fields back by the same indices 0, 1 and 2.
 */
using System;
using com.ms.vjsharp.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
    ///<summary>
    ///<br> * <pre>
    ///<br> *  RSChartImage *
    ///<br> *  RSChartImage is a immutable object.
    ///<br> *    structure of:
    ///<br> *     - int width
    ///<br> *     - int heigth
    ///<br> *     - binary data
    ///<br> *   
    ///<br> * </pre>
    ///</summary>
    
    public class RSChartImage : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSChartImage));

        public const string TYPE_NAME = "RSChartImage";

        /// <summary>
        /// Seed for the hash, and the replacement for a computed hash of zero, so a cached zero
        /// always means "not computed".
        /// </summary>
        private const int TYPE_HASH = -1659574978;

        private int hash;

        private readonly int width;

        private readonly int heigth;

        private readonly SchemaBinary data;

        private RSChartImage(int width, int heigth, SchemaBinary data)
        {
            this.hash = 0;
            this.width = width;
            this.heigth = heigth;
            this.data = data;
        }

        /// <summary>
        /// Width and heigth accept any int, including zero or negative values; only data is
        /// checked, for null.
        /// </summary>
        public static RSChartImage create(int width, int heigth, SchemaBinary data)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(!(data == null));
            return new RSChartImage(width, heigth, data);
        }

        public virtual int getWidth()
        {
            return this.width;
        }

        public virtual int getHeigth()
        {
            return this.heigth;
        }

        public virtual SchemaBinary getData()
        {
            return this.data;
        }

        /// <summary>
        /// Returns a new record and leaves this one unchanged; the new instance copies the other
        /// two fields and starts with an empty hash cache.
        /// </summary>
        public virtual RSChartImage setWidth(int width)
        {
            SchemaException.ensure(true);
            return new RSChartImage(width, this.heigth, this.data);
        }

        public virtual RSChartImage setHeigth(int heigth)
        {
            SchemaException.ensure(true);
            return new RSChartImage(this.width, heigth, this.data);
        }

        public virtual RSChartImage setData(SchemaBinary data)
        {
            SchemaException.ensure(!(data == null));
            return new RSChartImage(this.width, this.heigth, data);
        }

        public override bool Equals(Object obj)
        {
            return obj is RSChartImage && eq((RSChartImage) obj);
        }

        public virtual bool eq(RSChartImage obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Fields are compared in the order width, heigth, data, stopping at the first
            // mismatch; data is compared with SchemaBinary.Equals.
            return RSChartImage.eqWidth(this, obj) && RSChartImage.eqHeigth(this, obj) && RSChartImage.eqData(this, obj);
        }

        private static bool eqWidth(RSChartImage o1, RSChartImage o2)
        {
            int num = o1.getWidth();
            int num2 = o2.getWidth();
            return num == num2;
        }

        private static bool eqHeigth(RSChartImage o1, RSChartImage o2)
        {
            int num = o1.getHeigth();
            int num2 = o2.getHeigth();
            return num == num2;
        }

        /// <summary>
        /// Two null data values count as equal; a null compared with a non-null does not.
        /// </summary>
        private static bool eqData(RSChartImage o1, RSChartImage o2)
        {
            SchemaBinary schemaBinary = o1.getData();
            SchemaBinary schemaBinary2 = o2.getData();
            if (schemaBinary == null)
            {
                if (schemaBinary2 != null)
                {
                    return false;
                }
            }
            else if (schemaBinary2 == null || !schemaBinary.Equals(schemaBinary2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Produces text such as {width=10, heigth=20, data=...}, where the data part is whatever
        /// StringBuffer.append writes for the SchemaBinary.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("width=");
            stringBuffer.append(getWidth());
            stringBuffer.append(", ");
            stringBuffer.append("heigth=");
            stringBuffer.append(getHeigth());
            stringBuffer.append(", ");
            stringBuffer.append("data=");
            stringBuffer.append(getData());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// XORs TYPE_HASH with each field's hash, each offset by its own constant, so swapping
        /// width and heigth generally changes the result. The additions wrap on overflow in C#'s
        /// default unchecked context. The result is cached in hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                num ^= this.width + -1592165770;
                num ^= this.heigth + 1749474271;
                num ^= this.data.GetHashCode() + -606122758;
                // Zero is replaced by TYPE_HASH so the cache test does not recompute on every
                // call.
                this.hash = ((num != 0) ? num : TYPE_HASH);
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ImageTraverser(this));
        }

        
        public static RSChartImage.Constr constructor()
        {
            return new RSChartImage.Constr();
        }

        
        /// <summary>
        /// Single-use builder. After asUntyped, the runtime calls nextFieldConstr three times,
        /// filling each returned constructor before the next call, then calls done and then
        /// dispose.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Counts the fields opened so far, from 0 to 3; next - 1 is the field whose
            /// constructor is still open.
            /// </summary>
            private int next;

            private bool isDone;
            
            private SimpleConstr widthConstrOrNull;

            private SimpleConstr heigthConstrOrNull;

            private SimpleConstr dataConstrOrNull;

            private int widthVal;

            private int heigthVal;

            private SchemaBinary dataVal;

            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.widthConstrOrNull = null;
                this.heigthConstrOrNull = null;
                this.dataConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ImageStructConstr(this));
            }

            /// <summary>
            /// Works only after done; create checks again that data is non-null.
            /// </summary>
            public virtual RSChartImage dispose()
            {
                SchemaException.ensure(this.isDone);
                return RSChartImage.create(this.widthVal, this.heigthVal, this.dataVal);
            }

            public class ImageStructConstr : StructConstr
            {
                private readonly RSChartImage.Constr owner;

                public ImageStructConstr(RSChartImage.Constr owner)
                {
                    this.owner = owner;
                }

                /// <summary>
                /// Reads the last opened field into its value and drops its constructor. For
                /// example, with next = 1 the open field is width (case 0); with next = 0 nothing
                /// has been opened (case -1).
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        case -1:
                            return ;
                        case 0:
                            SchemaException.ensure(owner.widthConstrOrNull != null);
                            owner.widthVal = owner.widthConstrOrNull.dispose().asInt();
                            owner.widthConstrOrNull = null;
                            return ;
                        case 1:
                            SchemaException.ensure(owner.heigthConstrOrNull != null);
                            owner.heigthVal = owner.heigthConstrOrNull.dispose().asInt();
                            owner.heigthConstrOrNull = null;
                            return ;
                        case 2:
                            SchemaException.ensure(owner.dataConstrOrNull != null);
                            owner.dataVal = owner.dataConstrOrNull.dispose().asBinary();
                            owner.dataConstrOrNull = null;
                            return ;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Closes the previous field, then opens the next one. The first call sees next =
                /// 0, closes nothing and opens width. The second closes width and opens heigth, and
                /// the third closes heigth and opens data. A fourth call closes data, then fails
                /// because current is 3.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    int current;
                    owner.next = (current = owner.next) + 1;
                    switch (current)
                    {
                        case 0:
                            owner.widthConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.widthConstrOrNull);
                        case 1:
                            owner.heigthConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.heigthConstrOrNull);
                        case 2:
                            owner.dataConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.dataConstrOrNull);
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// No field is optional, so skipping ends in an error after the previous field has
                /// been closed.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    owner.next = owner.next + 1;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Runs once and requires all three fields to be opened (next == 3). It closes the
                /// data field here, because no further nextFieldConstr call would close it.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure(owner.next == 3);
                    this.disposePrevious();
                    owner.isDone = true;
                }
            }
        }

        public class ImageTraverser : StructTraverser
        {
            private readonly RSChartImage owner;

            public ImageTraverser(RSChartImage owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Indices follow the build order in Constr (0 width, 1 heigth, 2 data); any other
            /// index raises an error.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createInt(owner.getWidth()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createInt(owner.getHeigth()));
                    case 2:
                        return new SchemaTraverser(SimpleVal.createBinary(owner.getData()));
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Returns false for every index, so no field is ever reported as holding a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
        }
    }
}
