/*
 * Holds an immutable image record with a required width, heigth and binary data, plus an optional
 * horizontal and vertical scale and an optional horizontal and vertical size. Values are built
 * with create or the with-style setters, each of which returns a new instance, or field by field
 * through Constr. Constr is driven by the untyped FieldConstr, which opens fields in a fixed index
 * order and turns each finished sub-builder into a stored value. FieldTraverser reads fields back
 * by the same indexes. Equality compares every field, and the hash is computed once and cached.
 */
using System;
using genrap;
using genrap.fileformatold.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using java.lang;
namespace genrap.fileformatold.types.@base
{
    public partial class RSImage : schema.runtime.datatypes.ImmObject
    {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSImage));
        
        public const string TYPE_NAME = "RSImage";
        
        /// <summary>
        /// Seed for GetHashCode, and the value used when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -2087129190;
        
        /// <summary>
        /// Cached hash, where 0 means not computed yet; it is not readonly because GetHashCode
        /// fills it in on first use.
        /// </summary>
        private int hash;
        
        private readonly int width;
        
        private readonly int heigth;
        
        /// <summary>
        /// Null when absent; both scales and both sizes are optional, while width, heigth and data
        /// are required.
        /// </summary>
        private readonly java.lang.Integer horizontalScale;
        
        private readonly java.lang.Integer verticalScale;
        
        private readonly Length horizontalSize;
        
        private readonly Length verticalSize;
        
        /// <summary>
        /// Non-null in every instance made through create, a setter or Constr.dispose, since each
        /// of these either checks the value or copies one that was already checked.
        /// </summary>
        private readonly schema.runtime.datatypes.SchemaBinary data;
        
        /// <summary>
        /// Stores arguments without checks, so every public path goes through create or a setter
        /// that enforces the non-null data rule.
        /// </summary>
        private RSImage(int width, int heigth, java.lang.Integer horizontalScale, java.lang.Integer verticalScale, Length horizontalSize, Length verticalSize, schema.runtime.datatypes.SchemaBinary data)
        {
            this.hash = 0;
            this.width = width;
            this.heigth = heigth;
            this.horizontalScale = horizontalScale;
            this.verticalScale = verticalScale;
            this.horizontalSize = horizontalSize;
            this.verticalSize = verticalSize;
            this.data = data;
        }

        /// <summary>
        /// The only real check is data != null, which throws SchemaException through ensure; the
        /// optional arguments are stored as given, with null meaning absent.
        /// </summary>
        public static RSImage create(int width, int heigth, java.lang.Integer horizontalScaleOrNull, java.lang.Integer verticalScaleOrNull, Length horizontalSizeOrNull, Length verticalSizeOrNull, schema.runtime.datatypes.SchemaBinary data)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(data != null);
            return new RSImage(width, heigth, horizontalScaleOrNull, verticalScaleOrNull, horizontalSizeOrNull, verticalSizeOrNull, data);
        }
        
        public virtual int getWidth()
        {
            return this.width;
        }
        
        public virtual int getHeigth()
        {
            return this.heigth;
        }
        
        public virtual java.lang.Integer tryGetHorizontalScale()
        {
            return this.horizontalScale;
        }
        
        public virtual java.lang.Integer tryGetVerticalScale()
        {
            return this.verticalScale;
        }
        
        public virtual Length tryGetHorizontalSize()
        {
            return this.horizontalSize;
        }
        
        public virtual Length tryGetVerticalSize()
        {
            return this.verticalSize;
        }
        
        public virtual schema.runtime.datatypes.SchemaBinary getData()
        {
            return this.data;
        }
        
        /// <summary>
        /// Every setter returns a new instance and leaves this one unchanged; the copy starts with
        /// hash 0, so its hash is computed afresh.
        /// </summary>
        public virtual RSImage setWidth(int width)
        {
            SchemaException.ensure(true);
            return new RSImage(width, this.heigth, this.horizontalScale, this.verticalScale, this.horizontalSize, this.verticalSize, this.data);
        }
        
        public virtual RSImage setHeigth(int heigth)
        {
            SchemaException.ensure(true);
            return new RSImage(this.width, heigth, this.horizontalScale, this.verticalScale, this.horizontalSize, this.verticalSize, this.data);
        }
        
        public virtual RSImage setHorizontalScale(java.lang.Integer horizontalScaleOrNull)
        {
            return new RSImage(this.width, this.heigth, horizontalScaleOrNull, this.verticalScale, this.horizontalSize, this.verticalSize, this.data);
        }
        
        public virtual RSImage setVerticalScale(java.lang.Integer verticalScaleOrNull)
        {
            return new RSImage(this.width, this.heigth, this.horizontalScale, verticalScaleOrNull, this.horizontalSize, this.verticalSize, this.data);
        }
        
        public virtual RSImage setHorizontalSize(Length horizontalSizeOrNull)
        {
            return new RSImage(this.width, this.heigth, this.horizontalScale, this.verticalScale, horizontalSizeOrNull, this.verticalSize, this.data);
        }
        
        public virtual RSImage setVerticalSize(Length verticalSizeOrNull)
        {
            return new RSImage(this.width, this.heigth, this.horizontalScale, this.verticalScale, this.horizontalSize, verticalSizeOrNull, this.data);
        }
        
        /// <summary>
        /// Keeps the rule that data is non-null, failing before any copy is made.
        /// </summary>
        public virtual RSImage setData(schema.runtime.datatypes.SchemaBinary data)
        {
            SchemaException.ensure(data != null);
            return new RSImage(this.width, this.heigth, this.horizontalScale, this.verticalScale, this.horizontalSize, this.verticalSize, data);
        }
        
        public override bool Equals(object obj)
        {
            return (obj is RSImage) && this.eq(((RSImage)(obj)));
        }
        
        /// <summary>
        /// Short-circuits on reference identity, then compares fields in declaration order and
        /// stops at the first mismatch.
        /// </summary>
        public virtual bool eq(RSImage obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            return (eqWidth(this, obj) && eqHeigth(this, obj) && eqHorizontalScale(this, obj) && eqVerticalScale(this, obj) && eqHorizontalSize(this, obj) && eqVerticalSize(this, obj) && eqData(this, obj));
        }
        
        private static bool eqWidth(RSImage o1, RSImage o2)
        {
            int v1 = o1.getWidth();
            int v2 = o2.getWidth();
            return (v1 == v2);
        }
        
        private static bool eqHeigth(RSImage o1, RSImage o2)
        {
            int v1 = o1.getHeigth();
            int v2 = o2.getHeigth();
            return (v1 == v2);
        }
        
        /// <summary>
        /// Two nulls are equal, a single null is unequal, and otherwise the boxed values are
        /// compared with Equals; the vertical scale follows the same pattern.
        /// </summary>
        private static bool eqHorizontalScale(RSImage o1, RSImage o2)
        {
            java.lang.Integer v1 = o1.tryGetHorizontalScale();
            java.lang.Integer v2 = o2.tryGetHorizontalScale();
            if ((v1 == null))
            {
                if ((v2 != null))
                {
                    return false;
                }
            }
            else
            {
                if (((v2 == null) || !v1.Equals(v2)))
                {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqVerticalScale(RSImage o1, RSImage o2)
        {
            java.lang.Integer v1 = o1.tryGetVerticalScale();
            java.lang.Integer v2 = o2.tryGetVerticalScale();
            if ((v1 == null))
            {
                if ((v2 != null))
                {
                    return false;
                }
            }
            else
            {
                if (((v2 == null) || !v1.Equals(v2)))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Sizes are compared with Length.eq rather than Equals, with the same null handling as the
        /// scales.
        /// </summary>
        private static bool eqHorizontalSize(RSImage o1, RSImage o2)
        {
            Length v1 = o1.tryGetHorizontalSize();
            Length v2 = o2.tryGetHorizontalSize();
            if ((v1 == null))
            {
                if ((v2 != null))
                {
                    return false;
                }
            }
            else
            {
                if (((v2 == null) || !v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqVerticalSize(RSImage o1, RSImage o2)
        {
            Length v1 = o1.tryGetVerticalSize();
            Length v2 = o2.tryGetVerticalSize();
            if ((v1 == null))
            {
                if ((v2 != null))
                {
                    return false;
                }
            }
            else
            {
                if (((v2 == null) || !v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Binary payloads are compared with SchemaBinary.Equals.
        /// </summary>
        private static bool eqData(RSImage o1, RSImage o2)
        {
            schema.runtime.datatypes.SchemaBinary v1 = o1.getData();
            schema.runtime.datatypes.SchemaBinary v2 = o2.getData();
            if ((v1 == null))
            {
                if ((v2 != null))
                {
                    return false;
                }
            }
            else
            {
                if (((v2 == null) || !v1.Equals(v2)))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Produces text such as {width=640, heigth=480, horizontalScale=..., verticalScale=...,
        /// horizontalSize=..., verticalSize=..., data=...}, listing fields in declaration order and
        /// appending optional ones whatever their value.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("width=");
            result.append(this.getWidth());
            result.append(", ");
            result.append("heigth=");
            result.append(this.getHeigth());
            result.append(", ");
            result.append("horizontalScale=");
            result.append(this.tryGetHorizontalScale());
            result.append(", ");
            result.append("verticalScale=");
            result.append(this.tryGetVerticalScale());
            result.append(", ");
            result.append("horizontalSize=");
            result.append(this.tryGetHorizontalSize());
            result.append(", ");
            result.append("verticalSize=");
            result.append(this.tryGetVerticalSize());
            result.append(", ");
            result.append("data=");
            result.append(this.getData());
            result.append("}");
            return result.ToString();
        }
        
        /// <summary>
        /// Computed lazily: each field adds its own constant and is XORed into the seed. An absent
        /// optional field contributes its constant alone, so null and present values mix in
        /// differently. Threads racing here compute the same value, so the unsynchronised write is
        /// harmless to the result.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = TYPE_HASH;
                h ^= (this.width + -1592165770);
                h ^= (this.heigth + 1749474271);
                h ^= ((this.horizontalScale != null) ? (this.horizontalScale.GetHashCode() + 636990518) : 636990518);
                h ^= ((this.verticalScale != null) ? (this.verticalScale.GetHashCode() + 207849508) : 207849508);
                h ^= ((this.horizontalSize != null) ? (this.horizontalSize.GetHashCode() + 1128933269) : 1128933269);
                h ^= ((this.verticalSize != null) ? (this.verticalSize.GetHashCode() + 1530732007) : 1530732007);
                // No null test is needed because data is required.
                h ^= (this.data.GetHashCode() + -606122758);
                // A zero result is replaced by TYPE_HASH so that 0 keeps meaning "not computed"
                // and the cache is not recomputed on every call.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Exposes the fields by index through FieldTraverser, in the same order Constr uses.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RSImage.FieldTraverser(this));
        }
        
        public static RSImage.Constr constructor()
        {
            return new RSImage.Constr();
        }
        
        /// <summary>
        /// Builder that assembles an RSImage one field at a time in index order: 0 width, 1 heigth,
        /// 2 horizontalScale, 3 verticalScale, 4 horizontalSize, 5 verticalSize, 6 data. For each
        /// index a caller either opens a field with nextFieldConstr or skips it with
        /// skipNextOptField, then calls done, and finally dispose.
        /// </summary>
        public class Constr
        {
            
            /// <summary>
            /// Index of the next field to open; next - 1 is the field whose sub-builder may still
            /// be open.
            /// </summary>
            private int next;
            
            private bool isDone;
            
            /// <summary>
            /// Each sub-builder is non-null only while its field is open, and is reset to null once
            /// its value has been taken into the matching Val field.
            /// </summary>
            private SimpleConstr widthConstrOrNull;
            
            private SimpleConstr heigthConstrOrNull;
            
            private SimpleConstr horizontalScaleConstrOrNull;
            
            private SimpleConstr verticalScaleConstrOrNull;
            
            private Length.Constr horizontalSizeConstrOrNull;
            
            private Length.Constr verticalSizeConstrOrNull;
            
            private SimpleConstr dataConstrOrNull;
            
            /// <summary>
            /// Finished values, filled in by disposePrevious or, for skipped optional fields, set
            /// to null by skipNextOptField.
            /// </summary>
            private int widthVal;
            
            private int heigthVal;
            
            private java.lang.Integer horizontalScaleVal;
            
            private java.lang.Integer verticalScaleVal;
            
            private Length horizontalSizeVal;
            
            private Length verticalSizeVal;
            
            private schema.runtime.datatypes.SchemaBinary dataVal;
            
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.widthConstrOrNull = null;
                this.heigthConstrOrNull = null;
                this.horizontalScaleConstrOrNull = null;
                this.verticalScaleConstrOrNull = null;
                this.horizontalSizeConstrOrNull = null;
                this.verticalSizeConstrOrNull = null;
                this.dataConstrOrNull = null;
            }
            
            /// <summary>
            /// Each wrapper shares this Constr's counters and values, so calls through any wrapper
            /// advance the same sequence.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSImage.Constr.FieldConstr(this));
            }
            
            /// <summary>
            /// Requires done to have run; create checks again that data is non-null.
            /// </summary>
            public virtual RSImage dispose()
            {
                SchemaException.ensure(this.isDone);
                return RSImage.create(this.widthVal, this.heigthVal, this.horizontalScaleVal, this.verticalScaleVal, this.horizontalSizeVal, this.verticalSizeVal, this.dataVal);
            }

            public class FieldConstr : StructConstr
            {

                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private RSImage.Constr owner;

                /// <summary>
                /// Takes the value of the field opened last (index next - 1). For example, after
                /// width is opened next is 1, so case 0 reads the width sub-builder's value as an
                /// int. Case -1 means nothing has been opened yet. Required fields must have a
                /// sub-builder, while optional ones may have none because a skip leaves none.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                        {
                            break;
                        }

                        case 0:
                        {
                            SchemaException.ensure(this.owner.widthConstrOrNull != null);
                            this.owner.widthVal = this.owner.widthConstrOrNull.dispose().asInt();
                            this.owner.widthConstrOrNull = null;
                            break;
                        }

                        case 1:
                        {
                            SchemaException.ensure(this.owner.heigthConstrOrNull != null);
                            this.owner.heigthVal = this.owner.heigthConstrOrNull.dispose().asInt();
                            this.owner.heigthConstrOrNull = null;
                            break;
                        }

                        case 2:
                        {
                            if ((this.owner.horizontalScaleConstrOrNull != null))
                            {
                                // The primitive result is boxed so that null can still mean an
                                // absent scale.
                                this.owner.horizontalScaleVal = new java.lang.Integer(this.owner.horizontalScaleConstrOrNull.dispose().asInt());
                                this.owner.horizontalScaleConstrOrNull = null;
                            }
                            break;
                        }

                        case 3:
                        {
                            if ((this.owner.verticalScaleConstrOrNull != null))
                            {
                                this.owner.verticalScaleVal = new java.lang.Integer(this.owner.verticalScaleConstrOrNull.dispose().asInt());
                                this.owner.verticalScaleConstrOrNull = null;
                            }
                            break;
                        }

                        case 4:
                        {
                            if ((this.owner.horizontalSizeConstrOrNull != null))
                            {
                                // The nested Length builder returns a finished Length.
                                this.owner.horizontalSizeVal = this.owner.horizontalSizeConstrOrNull.dispose();
                                this.owner.horizontalSizeConstrOrNull = null;
                            }
                            break;
                        }

                        case 5:
                        {
                            if ((this.owner.verticalSizeConstrOrNull != null))
                            {
                                this.owner.verticalSizeVal = this.owner.verticalSizeConstrOrNull.dispose();
                                this.owner.verticalSizeConstrOrNull = null;
                            }
                            break;
                        }

                        case 6:
                        {
                            SchemaException.ensure(this.owner.dataConstrOrNull != null);
                            this.owner.dataVal = this.owner.dataConstrOrNull.dispose().asBinary();
                            this.owner.dataConstrOrNull = null;
                            break;
                        }

                        // Reached when next - 1 is above 6, that is, when called after all seven
                        // fields have been taken.
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// First finalises the previous field, then opens field next and post-increments
                /// the counter. Trace: on a fresh builder, disposePrevious hits case -1, width is
                /// opened and next becomes 1; the following call stores width, opens heigth and
                /// sets next to 2.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                        {
                            this.owner.widthConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.widthConstrOrNull);
                        }

                        case 1:
                        {
                            this.owner.heigthConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.heigthConstrOrNull);
                        }

                        case 2:
                        {
                            this.owner.horizontalScaleConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.horizontalScaleConstrOrNull);
                        }

                        case 3:
                        {
                            this.owner.verticalScaleConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.verticalScaleConstrOrNull);
                        }

                        case 4:
                        {
                            // A size is a nested struct, so its builder is a Length.Constr rather
                            // than a SimpleConstr.
                            this.owner.horizontalSizeConstrOrNull = Length.constructor();
                            return this.owner.horizontalSizeConstrOrNull.asUntyped();
                        }

                        case 5:
                        {
                            this.owner.verticalSizeConstrOrNull = Length.constructor();
                            return this.owner.verticalSizeConstrOrNull.asUntyped();
                        }

                        case 6:
                        {
                            this.owner.dataConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.dataConstrOrNull);
                        }

                        default:
                        {
                            break;
                        }
                    }
                    // Reached once all seven fields have been opened, with next already advanced
                    // by the post-increment.
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Only indexes 2 to 5 may be skipped, and the absence is recorded by an explicit
                /// null. The counter advances before the case is checked, so it also moves on a
                /// call that ends up throwing.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 2:
                        {
                            this.owner.horizontalScaleVal = null;
                            break;
                        }

                        case 3:
                        {
                            this.owner.verticalScaleVal = null;
                            break;
                        }

                        case 4:
                        {
                            this.owner.horizontalSizeVal = null;
                            break;
                        }

                        case 5:
                        {
                            this.owner.verticalSizeVal = null;
                            break;
                        }

                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// No field has a default, so skipping to a default always fails.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Requires that all seven fields were opened or skipped and that done has not
                /// already run; it then finalises the last field, data, before marking the builder
                /// finished.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 7);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public FieldConstr(Constr owner)
                {
                    this.owner = owner;
                }
            }
        }
        
        /// <summary>
        /// Read-side counterpart of FieldConstr, using the same field indexes.
        /// </summary>
        public class FieldTraverser : StructTraverser
        {
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSImage image;
            
            /// <summary>
            /// Returns null for an absent optional field; present sizes give their own Length
            /// traversers, and indexes outside 0 to 6 throw.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                    {
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.image.getWidth()));
                    }

                    case 1:
                    {
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.image.getHeigth()));
                    }

                    case 2:
                    {
                        if ((this.image.tryGetHorizontalScale() == null))
                        {
                            return null;
                        }
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.image.tryGetHorizontalScale().intValue()));
                    }

                    case 3:
                    {
                        if ((this.image.tryGetVerticalScale() == null))
                        {
                            return null;
                        }
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(this.image.tryGetVerticalScale().intValue()));
                    }

                    case 4:
                    {
                        if ((this.image.tryGetHorizontalSize() == null))
                        {
                            return null;
                        }
                        return this.image.tryGetHorizontalSize().traverser();
                    }

                    case 5:
                    {
                        if ((this.image.tryGetVerticalSize() == null))
                        {
                            return null;
                        }
                        return this.image.tryGetVerticalSize().traverser();
                    }

                    case 6:
                    {
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBinary(this.image.getData()));
                    }

                    default:
                    {
                        throw SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// Always false, matching the fact that no field has a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldTraverser(RSImage image)
            {
                this.image = image;
            }
        }
    }
}
