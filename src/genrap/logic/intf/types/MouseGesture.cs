/*
 * Models mouse gestures as an immutable tagged union: an integer variant picks the kind, and an
 * optional payload carries extra data for two kinds. The eight payload-free kinds (0 to 3, 5 to 7
 * and 9) are shared singletons held in static fields. Multiclick (4, an int boxed as
 * java.lang.Integer) and rewind (8, a RewindDir) get a fresh instance from their factories through
 * the two-argument constructor. Callers test the kind with the is methods and read a payload
 * through asMulticlick or asRewind, which check the variant first. Equality compares variant and
 * payload, and the hash is computed lazily and cached.
 */
namespace genrap.logic.intf.types
{
    using System;
    
    public class MouseGesture : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Variant numbers 4 and 8 have no constant here, because those two kinds carry a payload
        /// and need a new instance per value.
        /// </summary>
        private static readonly genrap.logic.intf.types.MouseGesture CONST_MOVE = new genrap.logic.intf.types.MouseGesture(0);
        
        private static readonly genrap.logic.intf.types.MouseGesture CONST_LEFTCLICK = new genrap.logic.intf.types.MouseGesture(1);
        
        private static readonly genrap.logic.intf.types.MouseGesture CONST_RIGHTCLICK = new genrap.logic.intf.types.MouseGesture(2);
        
        private static readonly genrap.logic.intf.types.MouseGesture CONST_DOUBLECLICK = new genrap.logic.intf.types.MouseGesture(3);
        
        private static readonly genrap.logic.intf.types.MouseGesture CONST_DRAGSTART = new genrap.logic.intf.types.MouseGesture(5);
        
        private static readonly genrap.logic.intf.types.MouseGesture CONST_DRAGMOVE = new genrap.logic.intf.types.MouseGesture(6);
        
        private static readonly genrap.logic.intf.types.MouseGesture CONST_DRAGEND = new genrap.logic.intf.types.MouseGesture(7);
        
        private static readonly genrap.logic.intf.types.MouseGesture CONST_REWINDEND = new genrap.logic.intf.types.MouseGesture(9);
        
        /// <summary>
        /// Tag of the union. The is methods compare it against the same literal numbers used in the
        /// static fields and factories.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Lazy cache for GetHashCode, where 0 means not yet computed. This is why GetHashCode
        /// never stores 0.
        /// </summary>
        private  int hash;
        
        /// <summary>
        /// Payload: null for every singleton kind, a java.lang.Integer for multiclick, and a
        /// RewindDir for rewind.
        /// </summary>
        private readonly System.Object value;
        
        private const int TYPE_HASH = unchecked((int)(2054977796));

        /// <summary>
        /// Prywatny konstruktor, uniemo¿liwiaj¹cy tworzenie obiektów tej klasy bezpoœrednio przez u¿ytkownika.
        /// </summary>
        private MouseGesture(int variant)
        {            
            // Used only for the payload-free kinds. value stays null, so eq and GetHashCode take
            // their null branches for these instances.
            this.hash = 0;
            
            this.variant = variant;
            
            this.value = null;
        }

        /// <summary>
        /// Prywatny konstruktor, uniemo¿liwiaj¹cy tworzenie obiektów tej klasy bezpoœrednio przez u¿ytkownika.
        /// </summary>
        private MouseGesture(int variant, System.Object value)
        {            
            this.hash = 0;
            int a;
            // A null value hands false to SchemaException.ensure. createMulticlick always passes a
            // newly boxed Integer, while createRewind passes its argument through unchanged.
            if ((value == null))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            
            this.variant = variant;
            
            this.value = value;
        }

        public static  genrap.logic.intf.types.MouseGesture createMove()
        {
            return CONST_MOVE;
        }
        
        public static  genrap.logic.intf.types.MouseGesture createLeftClick()
        {
            return CONST_LEFTCLICK;
        }
        
        public static  genrap.logic.intf.types.MouseGesture createRightClick()
        {
            return CONST_RIGHTCLICK;
        }
        
        public static  genrap.logic.intf.types.MouseGesture createDoubleClick()
        {
            return CONST_DOUBLECLICK;
        }
        
        public static  genrap.logic.intf.types.MouseGesture createMulticlick(int value)
        {
            // Allocates a new instance on each call, boxing the int as java.lang.Integer under
            // variant 4. Two calls with the same count yield distinct objects, so compare them
            // with eq or Equals rather than by reference.
            return new genrap.logic.intf.types.MouseGesture(4, ((System.Object)new java.lang.Integer(value)));
        }
        
        public static  genrap.logic.intf.types.MouseGesture createDragStart()
        {
            return CONST_DRAGSTART;
        }
        
        public static  genrap.logic.intf.types.MouseGesture createDragMove()
        {
            return CONST_DRAGMOVE;
        }
        
        public static  genrap.logic.intf.types.MouseGesture createDragEnd()
        {
            return CONST_DRAGEND;
        }
        
        /// <summary>
        /// Builds variant 8 with the RewindDir as payload, sending the argument straight to the
        /// null-checking constructor.
        /// </summary>
        public static  genrap.logic.intf.types.MouseGesture createRewind(genrap.logic.intf.types.RewindDir value)
        {
            return new genrap.logic.intf.types.MouseGesture(8, value);
        }
        
        public static  genrap.logic.intf.types.MouseGesture createRewindEnd()
        {
            return CONST_REWINDEND;
        }
    
        /// <summary>
        /// Returns true only for variant 0, via an int flag that is 1 when the variant is zero.
        /// </summary>
        public virtual  bool isMove()
        {
            int a;
            if (((this.variant != 0)))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return (a != 0);
        }
        
        public virtual  bool isLeftClick()
        {
            return (((this.variant == 1) ? 1 : 0) != 0);
        }
        
        public virtual  bool isRightClick()
        {
            return (((this.variant == 2) ? 1 : 0) != 0);
        }
        
        public virtual  bool isDoubleClick()
        {
            return (((this.variant == 3) ? 1 : 0) != 0);
        }
        
        public virtual  bool isMulticlick()
        {
            return (((this.variant == 4) ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// The variant check goes to SchemaException.ensure before the payload is cast to
        /// java.lang.Integer and unwrapped with intValue.
        /// </summary>
        public virtual  int asMulticlick()
        {
            schema.runtime.err.SchemaException.ensure(this.isMulticlick());
            return ((((java.lang.Integer)(this.value)).intValue()));
        }
        
        public virtual  bool isDragStart()
        {
            return (((this.variant == 5) ? 1 : 0) != 0);
        }
        
        public virtual  bool isDragMove()
        {
            return (((this.variant == 6) ? 1 : 0) != 0);
        }
        
        public virtual  bool isDragEnd()
        {
            return (((this.variant == 7) ? 1 : 0) != 0);
        }
        
        public virtual  bool isRewind()
        {
            return (((this.variant == 8) ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// Passes the variant check to SchemaException.ensure, then casts the payload to RewindDir.
        /// </summary>
        public virtual  genrap.logic.intf.types.RewindDir asRewind()
        {
            schema.runtime.err.SchemaException.ensure(this.isRewind());
            return (((genrap.logic.intf.types.RewindDir)(this.value)));
        }
        
        public virtual  bool isRewindEnd()
        {
            return (((this.variant == 9) ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// Confirms the variant is one of the ten known kinds, testing them in variant order. Any
        /// other value leads to the exception built by Err.errM.
        /// </summary>
        public virtual  void match()
        {
            if ((this.isMove())
                || (this.isLeftClick())
                || (this.isRightClick())
                || (this.isDoubleClick())
                || (this.isMulticlick())
                || (this.isDragStart())
                || (this.isDragMove())
                || (this.isDragEnd())
                || (this.isRewind())
                || (this.isRewindEnd()))
            {
                return;
            }
            throw ocean.common.Err.errM(((System.Object)(this)));
        }
        
        /// <summary>
        /// Works like match, but for the two payload kinds it also calls the matching as method and
        /// discards the result. This means the payload cast is carried out as part of the check.
        /// </summary>
        public virtual  void matchUnpack()
        {
            if ((this.isMove())
                || (this.isLeftClick())
                || (this.isRightClick())
                || (this.isDoubleClick()))
            {
                return;
            }
            if ((this.isMulticlick()))
            {
                this.asMulticlick();
                return;
            }
            if ((this.isDragStart())
                || (this.isDragMove())
                || (this.isDragEnd()))
            {
                return;
            }
            if ((this.isRewind()))
            {
                this.asRewind();
                return;
            }
            if ((this.isRewindEnd()))
            {
                return;
            }
            throw ocean.common.Err.errM(((System.Object)(this)));
        }
        
        public override  string ToString()
        {
            if ((this.isMove()))
            {
                return "move";
            }
            if ((this.isLeftClick()))
            {
                return "leftClick";
            }
            if ((this.isRightClick()))
            {
                return "rightClick";
            }
            if ((this.isDoubleClick()))
            {
                return "doubleClick";
            }
            if ((this.isMulticlick()))
            {
                // Renders the payload inside parentheses. For example, a multiclick with value 3
                // gives multiclick(3).
                return (new java.lang.StringBuffer()).append("multiclick(").append(this.asMulticlick()).append(")").ToString();
            }
            if ((this.isDragStart()))
            {
                return "dragStart";
            }
            if ((this.isDragMove()))
            {
                return "dragMove";
            }
            if ((this.isDragEnd()))
            {
                return "dragEnd";
            }
            if ((this.isRewind()))
            {
                // Appends the RewindDir as an object, so its own ToString supplies the text
                // between rewind( and ).
                return (new java.lang.StringBuffer()).append("rewind(").append((System.Object)(this.asRewind())).append(")").ToString();
            }
            if ((this.isRewindEnd()))
            {
                return "rewindEnd";
            }
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        /// <summary>
        /// Two gestures are equal when their variants match and their payloads are either both null
        /// or agree under value.Equals. The reference check returns early for the shared
        /// singletons. Two separately created multiclick instances fail that check and go on to the
        /// payload comparison.
        /// </summary>
        public virtual  bool eq(genrap.logic.intf.types.MouseGesture obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            if ((this.variant == obj.variant))
            {
                int a;
                if ((this.value == null))
                {
                    if ((obj.value != null))
                    {
                        a = 0;
                    }
                    else
                    {
                        a = 1;
                    }
                }
                else
                {
                    // obj.value is tested for null before Equals is called, so a payload on only
                    // one side gives false without invoking Equals.
                    if ((obj.value != null) && (this.value.Equals(obj.value)))
                    {
                        a = 1;
                    }
                    else
                    {
                        a = 0;
                    }
                }
                if ((a != 0))
                {
                    return true;
                }
            }
            return false;
        }
        
        public override  bool Equals(System.Object obj)
        {
            int a;
            if (((!(obj is genrap.logic.intf.types.MouseGesture)) || (!this.eq(((genrap.logic.intf.types.MouseGesture)obj)))))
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
        /// Computed once and then cached. It starts from variant*(variant-79)+1601. It then XORs in
        /// the payload's hash, using the string hash for a String and the object hash otherwise, or
        /// TYPE_HASH when there is no payload. For multiclick, variant 4 gives 4*(-75)+1601 = 1301
        /// before the payload hash is mixed in.
        /// </summary>
        public override  int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h;
                h = ((variant * (variant - 79)) + 1601);
                if ((this.value != null))
                {
                    h = (h ^ (((((this.value) is System.String)) ? (com.ms.vjsharp.lang.StringImpl.hashCode(((System.String)(this.value)))) : (com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)))));
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH, so the cache check above later finds a
                // stored value and does not recompute.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }
    }
}
