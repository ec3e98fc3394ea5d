/*
 * Carries an immutable command value built from a user id, an RSReportContPtr and three integers:
 * pos, fromCol and toCol. create checks that the user id and pointer are not null before building
 * the instance. Each set method rebuilds the whole value with one field swapped, leaving the
 * original intact. eq compares the five fields through private static helpers, and Equals wraps eq
 * for arbitrary objects. GetHashCode mixes the same fields and caches the result in the class's
 * one mutable field.
 */
namespace genrap.logic.intf.types
{
    using System;
    
    public class MoveGridColCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Checked for null on create and setUserId. Hashed with StringImpl.hashCode and compared
        /// with StringImpl.equals.
        /// </summary>
        private readonly string userId;
        
        /// <summary>
        /// Checked for null by create and setPtr. Its eq and GetHashCode feed this class's equality
        /// and hash.
        /// </summary>
        private readonly genrap.reportschema.selAndPtrs.RSReportContPtr ptr;
        
        /// <summary>
        /// pos, fromCol and toCol take any int. The ensure(true) calls made for them check nothing.
        /// </summary>
        private readonly int pos;
        
        private readonly int fromCol;
        
        private readonly int toCol;
        
        /// <summary>
        /// Cached hash, 0 until the first GetHashCode call. Copies made by set methods start
        /// uncached.
        /// </summary>
        private  int hash;
        
        private const int TYPE_HASH = unchecked((int)(694654289));

        /// <summary>
        /// Prywatny konstruktor, uniemo¿liwiaj¹cy tworzenie obiektów tej klasy bezpoœrednio przez u¿ytkownika.
        /// </summary>
        private MoveGridColCmd(System.String userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int fromCol, int toCol)
        {            
            this.hash = 0;
            
            this.userId = userId;
            
            this.ptr = ptr;
            
            this.pos = pos;
            
            this.fromCol = fromCol;
            
            this.toCol = toCol;
        }

        /// <summary>
        /// A null userId or ptr makes the matching SchemaException.ensure check false. The integer
        /// arguments go to the private constructor without any test.
        /// </summary>
        public static  genrap.logic.intf.types.MoveGridColCmd create(System.String userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int fromCol, int toCol)
        {
            int a;
            if ((userId == null))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            int b;
            if ((ptr == null))
            {
                b = 0;
            }
            else
            {
                b = 1;
            }
            schema.runtime.err.SchemaException.ensure(b != 0);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.logic.intf.types.MoveGridColCmd(userId, ptr, pos, fromCol, toCol);
        }

        public virtual  System.String getUserId()
        {
            return userId;
        }
        
        public virtual  genrap.reportschema.selAndPtrs.RSReportContPtr getPtr()
        {
            return ptr;
        }
        
        public virtual  int getPos()
        {
            return pos;
        }
        
        public virtual  int getFromCol()
        {
            return fromCol;
        }
        
        public virtual  int getToCol()
        {
            return toCol;
        }

        /// <summary>
        /// Builds a new instance that differs only in userId, applying the same null check as
        /// create.
        /// </summary>
        public virtual  genrap.logic.intf.types.MoveGridColCmd setUserId(System.String userId)
        {
            int a;
            if ((userId == null))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.logic.intf.types.MoveGridColCmd(userId, ptr, pos, fromCol, toCol);
        }
        
        /// <summary>
        /// Replaces only the pointer in a new instance, applying the same null check as create.
        /// </summary>
        public virtual  genrap.logic.intf.types.MoveGridColCmd setPtr(genrap.reportschema.selAndPtrs.RSReportContPtr ptr)
        {
            int a;
            if ((ptr == null))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.logic.intf.types.MoveGridColCmd(userId, ptr, pos, fromCol, toCol);
        }
        
        public virtual  genrap.logic.intf.types.MoveGridColCmd setPos(int pos)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.logic.intf.types.MoveGridColCmd(userId, ptr, pos, fromCol, toCol);
        }
        
        public virtual  genrap.logic.intf.types.MoveGridColCmd setFromCol(int fromCol)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.logic.intf.types.MoveGridColCmd(userId, ptr, pos, fromCol, toCol);
        }
        
        /// <summary>
        /// Accepts any int. The new instance receives the same userId and ptr references as this
        /// one.
        /// </summary>
        public virtual  genrap.logic.intf.types.MoveGridColCmd setToCol(int toCol)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.logic.intf.types.MoveGridColCmd(userId, ptr, pos, fromCol, toCol);
        }

        public override  bool Equals(System.Object obj)
        {
            int a;
            if (((!(obj is genrap.logic.intf.types.MoveGridColCmd)) || (!this.eq(((genrap.logic.intf.types.MoveGridColCmd)obj)))))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return (a != 0);
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise every field must match,
        /// checked in the order userId, ptr, pos, fromCol, toCol, stopping at the first mismatch.
        /// </summary>
        public virtual  bool eq(genrap.logic.intf.types.MoveGridColCmd obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            int a;
            if (((!genrap.logic.intf.types.MoveGridColCmd.eqUserId(this, obj)) || ((!genrap.logic.intf.types.MoveGridColCmd.eqPtr(this, obj)) || ((!genrap.logic.intf.types.MoveGridColCmd.eqPos(this, obj)) || ((!genrap.logic.intf.types.MoveGridColCmd.eqFromCol(this, obj)) || (!genrap.logic.intf.types.MoveGridColCmd.eqToCol(this, obj)))))))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return (a != 0);
        }
        
        /// <summary>
        /// Two nulls compare equal and a single null does not. Non-null strings go to
        /// StringImpl.equals.
        /// </summary>
        private static  bool eqUserId(genrap.logic.intf.types.MoveGridColCmd o1, genrap.logic.intf.types.MoveGridColCmd o2)
        {
            System.String a = o1.getUserId();
            System.String b = o2.getUserId();
            int a1;
            if ((a == null))
            {
                if ((b != null))
                {
                    a1 = 0;
                }
                else
                {
                    a1 = 1;
                }
            }
            else
            {
                if ((b != null) && (com.ms.vjsharp.lang.StringImpl.equals(a, ((System.Object)b))))
                {
                    a1 = 1;
                }
                else
                {
                    a1 = 0;
                }
            }
            return (a1 != 0);
        }
        
        /// <summary>
        /// Pointer comparison with the same null rules, delegating to RSReportContPtr.eq when both
        /// pointers are present.
        /// </summary>
        private static  bool eqPtr(genrap.logic.intf.types.MoveGridColCmd o1, genrap.logic.intf.types.MoveGridColCmd o2)
        {
            genrap.reportschema.selAndPtrs.RSReportContPtr a = o1.getPtr();
            genrap.reportschema.selAndPtrs.RSReportContPtr b = o2.getPtr();
            int a1;
            if ((a == null))
            {
                if ((b != null))
                {
                    a1 = 0;
                }
                else
                {
                    a1 = 1;
                }
            }
            else
            {
                if ((b != null) && (a.eq(b)))
                {
                    a1 = 1;
                }
                else
                {
                    a1 = 0;
                }
            }
            return (a1 != 0);
        }
        
        /// <summary>
        /// Integer equality. eqFromCol and eqToCol use the same form.
        /// </summary>
        private static  bool eqPos(genrap.logic.intf.types.MoveGridColCmd o1, genrap.logic.intf.types.MoveGridColCmd o2)
        {
            int a = o1.getPos();
            int b = o2.getPos();
            return (((a == b) ? 1 : 0) != 0);
        }
        
        private static  bool eqFromCol(genrap.logic.intf.types.MoveGridColCmd o1, genrap.logic.intf.types.MoveGridColCmd o2)
        {
            int a = o1.getFromCol();
            int b = o2.getFromCol();
            return (((a == b) ? 1 : 0) != 0);
        }
        
        private static  bool eqToCol(genrap.logic.intf.types.MoveGridColCmd o1, genrap.logic.intf.types.MoveGridColCmd o2)
        {
            int a = o1.getToCol();
            int b = o2.getToCol();
            return (((a == b) ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// Produces {userId=..., ptr=..., pos=..., fromCol=..., toCol=...}. For pos 0, fromCol 1
        /// and toCol 4, the tail reads pos=0, fromCol=1, toCol=4}.
        /// </summary>
        public override  string ToString()
        {
            java.lang.StringBuffer v = (new java.lang.StringBuffer());
            v.append("{");
            v.append("userId=");
            v.append(this.getUserId());
            v.append(", ");
            v.append("ptr=");
            v.append((System.Object)(this.getPtr()));
            v.append(", ");
            v.append("pos=");
            v.append(this.getPos());
            v.append(", ");
            v.append("fromCol=");
            v.append(this.getFromCol());
            v.append(", ");
            v.append("toCol=");
            v.append(this.getToCol());
            v.append("}");
            return v.ToString();
        }
        
        /// <summary>
        /// XOR-combines TYPE_HASH with each field's hash offset by a per-field constant. For
        /// example, toCol 2 contributes 2 + -1594789451 = -1594789449. The sums wrap under the
        /// default unchecked context. The value is cached, and a zero result is stored as
        /// TYPE_HASH.
        /// </summary>
        public override  int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h;
                h = (TYPE_HASH);
                h ^= ((com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598);
                // The pointer contributes through its own GetHashCode, offset by its per-field
                // constant.
                h ^= ((ptr.GetHashCode()) + 1227385758);
                h ^= ((pos) + 1227385604);
                h ^= ((fromCol) + 1296939558);
                h ^= ((toCol) + -1594789451);
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }
    }
}
