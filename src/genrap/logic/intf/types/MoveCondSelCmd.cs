/*
 * Holds an immutable command value made of a user id, an RSSel selection and three integer
 * indices: fromIx, toIx and ixx. Instances come only from create, which checks that the user id
 * and selection are not null, and from the set methods. Each set method copies every field into a
 * new instance with one value replaced. Equality compares all five fields through private static
 * helpers. The hash code mixes the same five fields and is cached after its first computation.
 */
namespace genrap.logic.intf.types
{
    using System;
    
    public class MoveCondSelCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Checked for null by create and setUserId. Compared with string equality in eqUserId and
        /// hashed with the matching string hash.
        /// </summary>
        private readonly string userId;
        
        /// <summary>
        /// Checked for null by create and setSel. Compared through RSSel.eq in eqSel and hashed
        /// with its own GetHashCode inside this class's GetHashCode.
        /// </summary>
        private readonly genrap.reportschema.selAndPtrs.RSSel sel;
        
        /// <summary>
        /// fromIx, toIx and ixx accept any int, including negatives. Their ensure(true) calls
        /// impose no range.
        /// </summary>
        private readonly int fromIx;
        
        private readonly int toIx;
        
        private readonly int ixx;
        
        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed. Every new instance made by a set method
        /// starts again at 0.
        /// </summary>
        private  int hash;
        
        private const int TYPE_HASH = unchecked((int)(-1113914605));

        /// <summary>
        /// Prywatny konstruktor, uniemo¿liwiaj¹cy tworzenie obiektów tej klasy bezpoœrednio przez u¿ytkownika.
        /// </summary>
        private MoveCondSelCmd(System.String userId, genrap.reportschema.selAndPtrs.RSSel sel, int fromIx, int toIx, int ixx)
        {            
            this.hash = 0;
            
            this.userId = userId;
            
            this.sel = sel;
            
            this.fromIx = fromIx;
            
            this.toIx = toIx;
            
            this.ixx = ixx;
        }

        /// <summary>
        /// A null userId or sel passes a false check to SchemaException.ensure. The three
        /// ensure(true) calls stand for the int arguments, which carry no constraint.
        /// </summary>
        public static  genrap.logic.intf.types.MoveCondSelCmd create(System.String userId, genrap.reportschema.selAndPtrs.RSSel sel, int fromIx, int toIx, int ixx)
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
            if ((sel == null))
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
            return new genrap.logic.intf.types.MoveCondSelCmd(userId, sel, fromIx, toIx, ixx);
        }

        public virtual  System.String getUserId()
        {
            return userId;
        }
        
        public virtual  genrap.reportschema.selAndPtrs.RSSel getSel()
        {
            return sel;
        }
        
        public virtual  int getFromIx()
        {
            return fromIx;
        }
        
        public virtual  int getToIx()
        {
            return toIx;
        }
        
        public virtual  int getIxx()
        {
            return ixx;
        }

        /// <summary>
        /// Returns a new command with only userId replaced, leaving this instance unchanged. The
        /// other fields are passed by reference or value into the new object, and every set method
        /// below follows the same copy rule.
        /// </summary>
        public virtual  genrap.logic.intf.types.MoveCondSelCmd setUserId(System.String userId)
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
            return new genrap.logic.intf.types.MoveCondSelCmd(userId, sel, fromIx, toIx, ixx);
        }
        
        public virtual  genrap.logic.intf.types.MoveCondSelCmd setSel(genrap.reportschema.selAndPtrs.RSSel sel)
        {
            int a;
            if ((sel == null))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.logic.intf.types.MoveCondSelCmd(userId, sel, fromIx, toIx, ixx);
        }
        
        /// <summary>
        /// Any int is accepted, because ensure(true) is handed a check that always holds.
        /// </summary>
        public virtual  genrap.logic.intf.types.MoveCondSelCmd setFromIx(int fromIx)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.logic.intf.types.MoveCondSelCmd(userId, sel, fromIx, toIx, ixx);
        }
        
        public virtual  genrap.logic.intf.types.MoveCondSelCmd setToIx(int toIx)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.logic.intf.types.MoveCondSelCmd(userId, sel, fromIx, toIx, ixx);
        }
        
        public virtual  genrap.logic.intf.types.MoveCondSelCmd setIxx(int ixx)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.logic.intf.types.MoveCondSelCmd(userId, sel, fromIx, toIx, ixx);
        }

        public override  bool Equals(System.Object obj)
        {
            int a;
            if (((!(obj is genrap.logic.intf.types.MoveCondSelCmd)) || (!this.eq(((genrap.logic.intf.types.MoveCondSelCmd)obj)))))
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
        /// Returns false on null and true on the same reference. Otherwise all five field helpers
        /// must agree, and the chained OR stops at the first field that differs, checked in
        /// declaration order.
        /// </summary>
        public virtual  bool eq(genrap.logic.intf.types.MoveCondSelCmd obj)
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
            if (((!genrap.logic.intf.types.MoveCondSelCmd.eqUserId(this, obj)) || ((!genrap.logic.intf.types.MoveCondSelCmd.eqSel(this, obj)) || ((!genrap.logic.intf.types.MoveCondSelCmd.eqFromIx(this, obj)) || ((!genrap.logic.intf.types.MoveCondSelCmd.eqToIx(this, obj)) || (!genrap.logic.intf.types.MoveCondSelCmd.eqIxx(this, obj)))))))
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
        /// Null-tolerant string comparison: two nulls are equal, a single null is not, and
        /// otherwise StringImpl.equals decides.
        /// </summary>
        private static  bool eqUserId(genrap.logic.intf.types.MoveCondSelCmd o1, genrap.logic.intf.types.MoveCondSelCmd o2)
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
        /// Same null handling as eqUserId, with RSSel.eq deciding when both selections are present.
        /// </summary>
        private static  bool eqSel(genrap.logic.intf.types.MoveCondSelCmd o1, genrap.logic.intf.types.MoveCondSelCmd o2)
        {
            genrap.reportschema.selAndPtrs.RSSel a = o1.getSel();
            genrap.reportschema.selAndPtrs.RSSel b = o2.getSel();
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
        /// Plain int comparison. eqToIx and eqIxx below follow the same form.
        /// </summary>
        private static  bool eqFromIx(genrap.logic.intf.types.MoveCondSelCmd o1, genrap.logic.intf.types.MoveCondSelCmd o2)
        {
            int a = o1.getFromIx();
            int b = o2.getFromIx();
            return (((a == b) ? 1 : 0) != 0);
        }
        
        private static  bool eqToIx(genrap.logic.intf.types.MoveCondSelCmd o1, genrap.logic.intf.types.MoveCondSelCmd o2)
        {
            int a = o1.getToIx();
            int b = o2.getToIx();
            return (((a == b) ? 1 : 0) != 0);
        }
        
        private static  bool eqIxx(genrap.logic.intf.types.MoveCondSelCmd o1, genrap.logic.intf.types.MoveCondSelCmd o2)
        {
            int a = o1.getIxx();
            int b = o2.getIxx();
            return (((a == b) ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// Builds text of the form {userId=u, sel=..., fromIx=0, toIx=2, ixx=1}. The selection is
        /// rendered by its own ToString.
        /// </summary>
        public override  string ToString()
        {
            java.lang.StringBuffer v = (new java.lang.StringBuffer());
            v.append("{");
            v.append("userId=");
            v.append(this.getUserId());
            v.append(", ");
            v.append("sel=");
            v.append((System.Object)(this.getSel()));
            v.append(", ");
            v.append("fromIx=");
            v.append(this.getFromIx());
            v.append(", ");
            v.append("toIx=");
            v.append(this.getToIx());
            v.append(", ");
            v.append("ixx=");
            v.append(this.getIxx());
            v.append("}");
            return v.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant. The
        /// ints contribute their own value, so fromIx 3 adds 3 + 1704404937 = 1704404940. The
        /// additions wrap in the default unchecked context. The result is cached, and a zero result
        /// is replaced by TYPE_HASH.
        /// </summary>
        public override  int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h;
                h = (TYPE_HASH);
                // userId is hashed through StringImpl.hashCode, the counterpart of the
                // StringImpl.equals used in eqUserId, so equal ids give equal contributions.
                h ^= ((com.ms.vjsharp.lang.StringImpl.hashCode(userId)) + 2134472598);
                h ^= ((sel.GetHashCode()) + 1227388170);
                h ^= ((fromIx) + 1704404937);
                h ^= ((toIx) + -605633958);
                h ^= ((ixx) + 1227379161);
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }
    }
}
