/*
 * Represents the nineteen mouse-cursor kinds as immutable values, each stored as an integer
 * variant from 0 to 18. Only the static field initializers call the private constructor, so every
 * instance is one of nineteen shared singletons, and the create methods return those singletons.
 * The is predicates test the variant. match, ToString and equality are built on those predicates.
 * match and ToString try the predicates in variant order and end in an exception when none
 * applies. Equality and the hash code depend only on the variant.
 */
namespace genrap.logic.intf.types
{
    using System;
    
    /// <summary>
    /// Extends ImmObject and holds only the readonly variant, so no instance changes after its
    /// static initializer runs.
    /// </summary>
    public class MouseCursor : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Singleton for variant 0. The constants run from 0 to 18 in declaration order, and the
        /// predicates and ToString use the same literal numbers. Renumbering a field therefore
        /// means changing its is method as well.
        /// </summary>
        private static readonly genrap.logic.intf.types.MouseCursor CONST_TEXT = new genrap.logic.intf.types.MouseCursor(0);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_ARROW = new genrap.logic.intf.types.MouseCursor(1);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_HORIZRESIZE = new genrap.logic.intf.types.MouseCursor(2);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_VERTICALRESIZE = new genrap.logic.intf.types.MouseCursor(3);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_HVTLRESIZE = new genrap.logic.intf.types.MouseCursor(4);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_HVTRRESIZE = new genrap.logic.intf.types.MouseCursor(5);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_HVBLRESIZE = new genrap.logic.intf.types.MouseCursor(6);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_HVBRRESIZE = new genrap.logic.intf.types.MouseCursor(7);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_COLUMNMOVE = new genrap.logic.intf.types.MouseCursor(8);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_OVERSELECTION = new genrap.logic.intf.types.MouseCursor(9);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_DROPCOPY = new genrap.logic.intf.types.MouseCursor(10);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_DROPMOVE = new genrap.logic.intf.types.MouseCursor(11);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_DROPILLEGAL = new genrap.logic.intf.types.MouseCursor(12);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_ZOOMM = new genrap.logic.intf.types.MouseCursor(13);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_ZOOMP = new genrap.logic.intf.types.MouseCursor(14);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_REVERSE = new genrap.logic.intf.types.MouseCursor(15);
        
        /// <summary>
        /// Variants 16 to 18 are the last three. A new kind needs a new constant here, plus a
        /// create method, an is method, a clause in match and a branch in ToString.
        /// </summary>
        private static readonly genrap.logic.intf.types.MouseCursor CONST_VERTICREWINDER = new genrap.logic.intf.types.MouseCursor(16);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_VERTICUPREWINDER = new genrap.logic.intf.types.MouseCursor(17);
        
        private static readonly genrap.logic.intf.types.MouseCursor CONST_VERTICDOWNREWINDER = new genrap.logic.intf.types.MouseCursor(18);
        
        /// <summary>
        /// Identifies which kind this instance is. It is set once in the constructor and is the
        /// sole input to eq, GetHashCode and every predicate.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Mixed into GetHashCode by XOR and used nowhere else in the class.
        /// </summary>
        private const int TYPE_HASH = 2044728379;

        /// <summary>
        /// Prywatny konstruktor, uniemo¿liwiaj¹cy tworzenie obiektów tej klasy bezpoœrednio przez u¿ytkownika.
        /// </summary>
        private MouseCursor(int variant)
        {            
            // Called only by the static initializers above, with the literals 0 to 18. No range
            // check is done here.
            this.variant = variant;
        }

        /// <summary>
        /// Returns the shared instance rather than a new object, so repeated calls give the same
        /// reference. Every create method below works the same way.
        /// </summary>
        public static  genrap.logic.intf.types.MouseCursor createText()
        {
            return CONST_TEXT;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createArrow()
        {
            return CONST_ARROW;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createHorizResize()
        {
            return CONST_HORIZRESIZE;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createVerticalResize()
        {
            return CONST_VERTICALRESIZE;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createHvtlResize()
        {
            return CONST_HVTLRESIZE;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createHvtrResize()
        {
            return CONST_HVTRRESIZE;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createHvblResize()
        {
            return CONST_HVBLRESIZE;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createHvbrResize()
        {
            return CONST_HVBRRESIZE;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createColumnMove()
        {
            return CONST_COLUMNMOVE;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createOverSelection()
        {
            return CONST_OVERSELECTION;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createDropCopy()
        {
            return CONST_DROPCOPY;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createDropMove()
        {
            return CONST_DROPMOVE;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createDropIllegal()
        {
            return CONST_DROPILLEGAL;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createZoomM()
        {
            return CONST_ZOOMM;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createZoomP()
        {
            return CONST_ZOOMP;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createReverse()
        {
            return CONST_REVERSE;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createVerticRewinder()
        {
            return CONST_VERTICREWINDER;
        }
        
        public static  genrap.logic.intf.types.MouseCursor createVerticUpRewinder()
        {
            return CONST_VERTICUPREWINDER;
        }
        
        /// <summary>
        /// Last factory. Its constant carries variant 18, the highest value any predicate accepts.
        /// </summary>
        public static  genrap.logic.intf.types.MouseCursor createVerticDownRewinder()
        {
            return CONST_VERTICDOWNREWINDER;
        }
    
        /// <summary>
        /// Checks that the variant is one of the nineteen known kinds. The predicates are combined
        /// with short-circuit OR, so the method returns at the first match. If none match, it
        /// throws the exception that ocean.common.Err.errM builds from this value.
        /// </summary>
        public virtual  void match()
        {
            if ((this.isText())
                || (this.isArrow())
                || (this.isHorizResize())
                || (this.isVerticalResize())
                || (this.isHvtlResize())
                || (this.isHvtrResize())
                || (this.isHvblResize())
                || (this.isHvbrResize())
                || (this.isColumnMove())
                || (this.isOverSelection())
                || (this.isDropCopy())
                || (this.isDropMove())
                || (this.isDropIllegal())
                || (this.isZoomM())
                || (this.isZoomP())
                || (this.isReverse())
                || (this.isVerticRewinder())
                || (this.isVerticUpRewinder())
                || (this.isVerticDownRewinder()))
            {
                return;
            }
            // Reached only when the variant lies outside 0 to 18.
            throw ocean.common.Err.errM(((System.Object)(this)));
        }
        
        /// <summary>
        /// Returns true only for variant 0, going through an int flag. A non-zero variant sets a to
        /// 0, so a != 0 is false. Variant 0 sets a to 1.
        /// </summary>
        public virtual  bool isText()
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
        
        /// <summary>
        /// Same pattern as the other predicates: the comparison becomes 1 or 0 and is turned back
        /// into a bool. The result is simply variant == 1.
        /// </summary>
        public virtual  bool isArrow()
        {
            return (((this.variant == 1) ? 1 : 0) != 0);
        }
        
        public virtual  bool isHorizResize()
        {
            return (((this.variant == 2) ? 1 : 0) != 0);
        }
        
        public virtual  bool isVerticalResize()
        {
            return (((this.variant == 3) ? 1 : 0) != 0);
        }
        
        public virtual  bool isHvtlResize()
        {
            return (((this.variant == 4) ? 1 : 0) != 0);
        }
        
        public virtual  bool isHvtrResize()
        {
            return (((this.variant == 5) ? 1 : 0) != 0);
        }
        
        public virtual  bool isHvblResize()
        {
            return (((this.variant == 6) ? 1 : 0) != 0);
        }
        
        public virtual  bool isHvbrResize()
        {
            return (((this.variant == 7) ? 1 : 0) != 0);
        }
        
        public virtual  bool isColumnMove()
        {
            return (((this.variant == 8) ? 1 : 0) != 0);
        }
        
        public virtual  bool isOverSelection()
        {
            return (((this.variant == 9) ? 1 : 0) != 0);
        }
        
        public virtual  bool isDropCopy()
        {
            return (((this.variant == 10) ? 1 : 0) != 0);
        }
        
        public virtual  bool isDropMove()
        {
            return (((this.variant == 11) ? 1 : 0) != 0);
        }
        
        public virtual  bool isDropIllegal()
        {
            return (((this.variant == 12) ? 1 : 0) != 0);
        }
        
        public virtual  bool isZoomM()
        {
            return (((this.variant == 13) ? 1 : 0) != 0);
        }
        
        public virtual  bool isZoomP()
        {
            return (((this.variant == 14) ? 1 : 0) != 0);
        }
        
        public virtual  bool isReverse()
        {
            return (((this.variant == 15) ? 1 : 0) != 0);
        }
        
        public virtual  bool isVerticRewinder()
        {
            return (((this.variant == 16) ? 1 : 0) != 0);
        }
        
        public virtual  bool isVerticUpRewinder()
        {
            return (((this.variant == 17) ? 1 : 0) != 0);
        }
        
        public virtual  bool isVerticDownRewinder()
        {
            return (((this.variant == 18) ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// Maps the variant to its name by trying the predicates in variant order. For example,
        /// variant 8 fails the first eight checks and returns columnMove.
        /// </summary>
        public override  string ToString()
        {
            if ((this.isText()))
            {
                return "text";
            }
            if ((this.isArrow()))
            {
                return "arrow";
            }
            if ((this.isHorizResize()))
            {
                return "horizResize";
            }
            if ((this.isVerticalResize()))
            {
                return "verticalResize";
            }
            if ((this.isHvtlResize()))
            {
                return "hvtlResize";
            }
            if ((this.isHvtrResize()))
            {
                return "hvtrResize";
            }
            if ((this.isHvblResize()))
            {
                return "hvblResize";
            }
            if ((this.isHvbrResize()))
            {
                return "hvbrResize";
            }
            if ((this.isColumnMove()))
            {
                return "columnMove";
            }
            if ((this.isOverSelection()))
            {
                return "overSelection";
            }
            if ((this.isDropCopy()))
            {
                return "dropCopy";
            }
            if ((this.isDropMove()))
            {
                return "dropMove";
            }
            if ((this.isDropIllegal()))
            {
                return "dropIllegal";
            }
            if ((this.isZoomM()))
            {
                return "zoomM";
            }
            if ((this.isZoomP()))
            {
                return "zoomP";
            }
            if ((this.isReverse()))
            {
                return "reverse";
            }
            if ((this.isVerticRewinder()))
            {
                return "verticRewinder";
            }
            if ((this.isVerticUpRewinder()))
            {
                return "verticUpRewinder";
            }
            if ((this.isVerticDownRewinder()))
            {
                return "verticDownRewinder";
            }
            {
                // Thrown with SchemaException.err() when no predicate matched. match throws a
                // different exception, built by Err.errM, for the same case.
                throw schema.runtime.err.SchemaException.err();
            }
        }

        /// <summary>
        /// Typed equality: a null argument gives false. Otherwise two cursors are equal exactly
        /// when their variants match, which for these singletons coincides with reference identity.
        /// </summary>
        public virtual  bool eq(genrap.logic.intf.types.MouseCursor obj)
        {
            if ((obj == null))
            {
                return false;
            }
            return (((this.variant == obj.variant) ? 1 : 0) != 0);
        }
        
        /// <summary>
        /// The is test rejects null and other types before the cast, so Equals returns false for
        /// those arguments instead of throwing. The flag a becomes 1 only when eq also agrees.
        /// </summary>
        public override  bool Equals(System.Object obj)
        {
            int a;
            if (((!(obj is genrap.logic.intf.types.MouseCursor)) || (!this.eq(((genrap.logic.intf.types.MouseCursor)obj)))))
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
        /// Recomputed on every call, with no cache: variant*(variant-79)+1601, then XOR TYPE_HASH.
        /// Variant 0 gives 1601 ^ TYPE_HASH. Variant 5 gives 5*(-74)+1601 = 1231, then XOR
        /// TYPE_HASH. Equal variants give equal hashes, consistent with Equals.
        /// </summary>
        public override  int GetHashCode()
        {
            return ((((variant * (variant - 79)) + 1601) ^ TYPE_HASH));
        }
    }
}
