/*
 * Represents an immutable pair of an image and a positioning. create and both setters reject null,
 * and the setters return a new instance rather than changing this one. Equality compares the two
 * fields through their eq methods, and the hash mixes their hashes with fixed offsets and is
 * cached after the first call. Constr builds an instance field by field through the schema
 * runtime's struct constructor, in the fixed order image then positioning. WallpaperTraverser
 * walks an existing instance by the same field indexes, 0 and 1.
 */
using System;
using System.ComponentModel;
using vjp=com.ms.vjsharp.lang;
using sys=schema.runtime;

namespace genrap.fileformat.types.document
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSWallpaper : sys.datatypes.ImmObject
    {
        
        
        /// <summary>
        /// Schema descriptor built from this class's runtime type.
        /// </summary>
        public static readonly sys.types.Schema SCHEMA = new sys.types.Schema(typeof(RSWallpaper));
        
        
        public const String TYPE_NAME = "RSWallpaper";
        /// <summary>
        /// Seed for GetHashCode and its replacement value when the mixed result is zero.
        /// </summary>
        private const int TYPE_HASH = -1268179775;
        
        
        /// <summary>
        /// Cached hash code; zero means not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.fileformat.types.@base.RSImage image;
        private readonly Positioning positioning;
        
        
        /// <summary>
        /// Stores the fields without checks; only create and the two setters call it, and each of
        /// them has already rejected null.
        /// </summary>
        private RSWallpaper(genrap.fileformat.types.@base.RSImage image, Positioning positioning)
        {
             
            hash = 0;
            this.image = image;
            this.positioning = positioning;
             
             
        }
        
        
        /// <summary>
        /// Both arguments must be non-null, or the ensure checks fail before anything is built.
        /// </summary>
        public static RSWallpaper create(genrap.fileformat.types.@base.RSImage image, Positioning positioning)
        {
             
            sys.err.SchemaException.ensure(((image != null)?1:0) != 0);
             
             
            sys.err.SchemaException.ensure(((positioning != null)?1:0) != 0);
             
             
            return new RSWallpaper(image, positioning);
             
             
        }
        
        
        public virtual genrap.fileformat.types.@base.RSImage getImage()
        {
             
            return image;
             
             
        }
        
        
        public virtual Positioning getPositioning()
        {
             
            return positioning;
             
             
        }
        
        
        /// <summary>
        /// Returns a copy with the new image and the current positioning; this instance stays
        /// unchanged.
        /// </summary>
        public virtual RSWallpaper setImage(genrap.fileformat.types.@base.RSImage image)
        {
             
            sys.err.SchemaException.ensure(((image != null)?1:0) != 0);
             
             
            return new RSWallpaper(image, positioning);
             
             
        }
        
        
        /// <summary>
        /// Returns a copy with the new positioning and the current image; this instance stays
        /// unchanged.
        /// </summary>
        public virtual RSWallpaper setPositioning(Positioning positioning)
        {
             
            sys.err.SchemaException.ensure(((positioning != null)?1:0) != 0);
             
             
            return new RSWallpaper(image, positioning);
             
             
        }
        
        
        /// <summary>
        /// Only another RSWallpaper can be equal; the field comparison itself is in eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
             
            if (obj is RSWallpaper)
            {
                 
                RSWallpaper o = ((RSWallpaper)obj);
                 
                if (this.eq(o))
                {
                    return true;
                }
                 
                else
                {
                    return false;
                }
                 
            }
             
             
            else
            {
                 
                return false;
                 
            }
             
             
        }
        
        
        /// <summary>
        /// Null is unequal and the same object is equal. Otherwise both fields must match, image
        /// first, so positioning is compared only when the images agree.
        /// </summary>
        public virtual bool eq(RSWallpaper obj)
        {
             
            if (obj == null)
            {
                return false;
            }
             
             
            if ((object)this == (object)obj)
            {
                return true;
            }
             
             
            if (eqImage(this, obj))
            {
                 
                if (eqPositioning(this, obj))
                {
                    return true;
                }
                 
                else
                {
                    return false;
                }
                 
            }
             
             
            else
            {
                 
                return false;
                 
            }
             
             
        }
        
        
        /// <summary>
        /// Two nulls count as equal and a single null as unequal; otherwise the image's own eq
        /// decides.
        /// </summary>
        private static bool eqImage(RSWallpaper o1, RSWallpaper o2)
        {
             
            genrap.fileformat.types.@base.RSImage f1 = o1.getImage();
             
            genrap.fileformat.types.@base.RSImage f2 = o2.getImage();
             
             
            if (f1 == null)
            {
                 
                if (f2 == null)
                {
                    return true;
                }
                 
                else
                {
                    return false;
                }
                 
            }
             
             
            else
            {
                 
                if (f2 == null)
                {
                    return false;
                }
                 
                 
                if (f1.eq(f2))
                {
                    return true;
                }
                 
                else
                {
                    return false;
                }
                 
            }
             
             
        }
        
        
        /// <summary>
        /// Same rule as eqImage, applied to the positioning field.
        /// </summary>
        private static bool eqPositioning(RSWallpaper o1, RSWallpaper o2)
        {
             
            Positioning f1 = o1.getPositioning();
             
            Positioning f2 = o2.getPositioning();
             
             
            if (f1 == null)
            {
                 
                if (f2 == null)
                {
                    return true;
                }
                 
                else
                {
                    return false;
                }
                 
            }
             
             
            else
            {
                 
                if (f2 == null)
                {
                    return false;
                }
                 
                 
                if (f1.eq(f2))
                {
                    return true;
                }
                 
                else
                {
                    return false;
                }
                 
            }
             
             
        }
        
        
        /// <summary>
        /// Produces text of the form {image=..., positioning=...}, using each field's own ToString.
        /// </summary>
        public override String ToString()
        {
             
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
             
             
            buf.append("{");
             
             
            buf.append("image=");
             
            buf.append((object)this.getImage());
             
            buf.append(", ");
             
            buf.append("positioning=");
             
            buf.append((object)this.getPositioning());
             
            buf.append("}");
             
             
            return buf.ToString();
             
             
        }
        
        
        /// <summary>
        /// Seeds with TYPE_HASH and xors in each field's hash plus a fixed offset for that field.
        /// It is computed once, and a zero result becomes TYPE_HASH, so the cache's zero keeps
        /// meaning not computed. It calls GetHashCode on both fields, so it relies on them being
        /// non-null.
        /// </summary>
        public override int GetHashCode()
        {
             
            if (this.hash == 0)
            {
                 
                int result = TYPE_HASH;
                 
                result ^= this.image.GetHashCode() + -1604979189;
                 
                result ^= this.positioning.GetHashCode() + -641070391;
                 
                this.hash = ((result != 0)?result:TYPE_HASH);
                 
            }
             
             
            return this.hash;
             
             
        }
        
        
        /// <summary>
        /// Wraps a WallpaperTraverser over this instance for the schema runtime to walk.
        /// </summary>
        public virtual sys.accessors.traversers.SchemaTraverser traverser()
        {
             
            return new sys.accessors.traversers.SchemaTraverser(new WallpaperTraverser(this));
             
             
        }
        
        
        /// <summary>
        /// Each call returns an independent builder.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
             
            return new Constr();
             
             
        }
        
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            vjp.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Collects the two field values in order; the runtime drives it through
        /// WallpaperStructConstr and then calls dispose.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the next field to open: 0 before image, 1 before positioning, 2 once both
            /// are open.
            /// </summary>
            private int next;
            /// <summary>
            /// Set by done; dispose requires it.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Image sub-constructor while that field is being filled; cleared once its value is
            /// moved into imageVal.
            /// </summary>
            private genrap.fileformat.types.@base.RSImage.Constr imageConstrOrNull;
            /// <summary>
            /// Positioning sub-constructor while that field is being filled; cleared once its value
            /// is moved into positioningVal.
            /// </summary>
            private Positioning.Constr positioningConstrOrNull;
            /// <summary>
            /// Finished field values, filled by disposePrevious as each sub-constructor is closed.
            /// </summary>
            private genrap.fileformat.types.@base.RSImage imageVal;
            private Positioning positioningVal;
            
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                 
                next = 0;
                 
                isDone = false;
                 
                imageConstrOrNull = null;
                 
                positioningConstrOrNull = null;
                 
                 
            }
            
            
            public virtual sys.accessors.constructors.UntypedConstr asUntyped()
            {
                 
                return new sys.accessors.constructors.UntypedConstr(new WallpaperStructConstr(this));
                 
                 
            }
            
            
            /// <summary>
            /// Requires done to have run, then builds through create, which repeats the non-null
            /// checks; each call builds a new instance from the stored values.
            /// </summary>
            public virtual RSWallpaper dispose()
            {
                 
                sys.err.SchemaException.ensure(this.isDone);
                 
                return RSWallpaper.create(this.imageVal, this.positioningVal);
                 
                 
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                vjp.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return vjp.ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Struct-constructor adapter that the schema runtime calls field by field; it keeps
            /// all of its state in the owning Constr.
            /// </summary>
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class WallpaperStructConstr : sys.accessors.constructors.StructConstr
            {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private RSWallpaper.Constr owner;
                /// <summary>
                /// Closes the field opened last, the one at next-1. For index 0 it takes the image
                /// value and for 1 the positioning value, then it drops the sub-constructor. With
                /// next at 0 nothing has been opened and nothing happens; a higher index throws.
                /// </summary>
                private void disposePrevious()
                {
                     
                    int i = this.owner.next - 1;
                     
                     
                    if (i != (-1))
                    {
                         
                        switch (i)
                        {
                             
                            case 0:
                                
                                {
                                     
                                    sys.err.SchemaException.ensure(this.owner.imageConstrOrNull != null);
                                     
                                    this.owner.imageVal = this.owner.imageConstrOrNull.dispose();
                                     
                                    this.owner.imageConstrOrNull = null;
                                     
                                    break;
                                     
                                }
                            case 1:
                                
                                {
                                     
                                    sys.err.SchemaException.ensure(this.owner.positioningConstrOrNull != null);
                                     
                                    this.owner.positioningVal = this.owner.positioningConstrOrNull.dispose();
                                     
                                    this.owner.positioningConstrOrNull = null;
                                     
                                    break;
                                     
                                }
                            default:
                                
                                {
                                     
                                    throw sys.err.SchemaException.err();
                                     
                                }
                            
                        }
                        
                    }
                     
                     
                }
                
                
                /// <summary>
                /// Closes the previous field, then opens the next one and returns its
                /// sub-constructor. On the first call next is 0: nothing is closed, next moves to 1
                /// and an image constructor is returned. The second call closes the image, moves
                /// next to 2 and returns a positioning constructor. A third call closes
                /// positioning, moves next to 3 and throws.
                /// </summary>
                public virtual sys.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                     
                    this.disposePrevious();
                     
                    int i;
                     
                    // i keeps the old index, which selects the field, while next already points
                    // one further.
                    this.owner.next = (i = this.owner.next) + 1;
                     
                     
                    switch (i)
                    {
                         
                        case 0:
                            
                            {
                                 
                                this.owner.imageConstrOrNull = genrap.fileformat.types.@base.RSImage.constructor();
                                 
                                return this.owner.imageConstrOrNull.asUntyped();
                                 
                            }
                        case 1:
                            
                            {
                                 
                                this.owner.positioningConstrOrNull = Positioning.constructor();
                                 
                                return this.owner.positioningConstrOrNull.asUntyped();
                                 
                            }
                        default:
                            
                            {
                                 
                                throw sys.err.SchemaException.err();
                                 
                            }
                        
                    }
                     
                     
                }
                
                
                /// <summary>
                /// The type has no optional fields, so this throws, after it has already closed the
                /// previous field and advanced next.
                /// </summary>
                public virtual void skipNextOptField()
                {
                     
                    this.disposePrevious();
                     
                    int i;
                     
                    this.owner.next = (i = this.owner.next) + 1;
                     
                    switch (i)
                    {
                         
                        default:
                            
                            {
                                 
                                throw sys.err.SchemaException.err();
                                 
                            }
                        
                    }
                    
                }
                
                
                /// <summary>
                /// The type has no fields with defaults, so every call throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                     
                    throw sys.err.SchemaException.err();
                    
                }
                
                
                /// <summary>
                /// Allowed once, and only after both fields are open (next is 2). It closes the
                /// positioning field, which fills positioningVal, and marks the builder finished.
                /// </summary>
                public virtual void done()
                {
                     
                    sys.err.SchemaException.ensure(!this.owner.isDone);
                     
                     
                    sys.err.SchemaException.ensure(this.owner.next == 2);
                     
                     
                    this.disposePrevious();
                     
                    this.owner.isDone = true;
                     
                     
                }
                public WallpaperStructConstr(RSWallpaper.Constr owner)
                {
                    this.owner = owner;

                    if (owner == null)
                    {
                        vjp.ObjectImpl.getClass(owner); 
                    }
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    vjp.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }


                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString()
                {
                    return vjp.ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Read-only struct view of an instance: field 0 is the image and field 1 the positioning,
        /// the same order Constr fills them.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")] 
        public class WallpaperTraverser : sys.accessors.traversers.StructTraverser
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RSWallpaper owner;
            
            
            /// <summary>
            /// Returns the field's own traverser; any index other than 0 and 1 throws.
            /// </summary>
            public virtual sys.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                 
                switch (fieldIndex)
                {
                     
                    case 0:
                        return this.owner.getImage().traverser();

                    case 1:
                        return this.owner.getPositioning().traverser();

                    default:
                        throw sys.err.SchemaException.err();
                    
                }
                
            }
            
            
            /// <summary>
            /// No field of this type has a default value, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                 
                return false;
                 
                 
            }
            public WallpaperTraverser(RSWallpaper owner)
            {
                this.owner = owner;

                if (owner == null)
                {
                    vjp.ObjectImpl.getClass(owner); 
                }
            }


            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                vjp.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return vjp.ObjectImpl.jloToString(this);
            }
        }
    }
}
