/*
 * Represents one of fifteen expression operators as a variant number from 0 to 14 with no payload:
 * negation, not, four arithmetic operators, and, or, six comparisons and concatenation. Each
 * operator exists once, as a shared instance built in the static CONST_ fields. The createX
 * factories hand out those instances, so asking for an operator never allocates. The isX tests,
 * match, ToString, eq and GetHashCode all branch on the same numbering, which has to stay
 * consistent with the CONST_ initialisers.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using _root_ = genrap.manip.impl.types;
using _intf_ = genrap.manip.intf.types;

namespace genrap.manip.impl.types
{
    /// <summary>
    /// The ic $ExprOperator has been derived from:
    /// 
    /// <pre>
    /// data ExprOperator
    ///   variants
    /// 	  Neg
    /// 	 |Not
    /// 	 |Add
    /// 	 |Sub
    /// 	 |Mul
    /// 	 |Div
    /// 	 |And
    /// 	 |Or
    /// 	 |Equal
    /// 	 |Lt
    /// 	 |Gt
    /// 	 |NotEqual
    /// 	 |LtEqual
    /// 	 |GtEqual
    /// 	 |Concat
    /// </pre>
    /// 
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprOperator : ImmObject
    {

        //----------------------------------- constructors


        private ExprOperator(int variant)
        {
            // The number is not validated here. Only the private static fields below call this
            // constructor, and they pass 0 to 14.
            this.Variant = variant;
        }

        //----------------------------------- methods

        // -- Metode 'createNeg' -- 

        // -- Metode 'createNot' -- 

        // -- Metode 'createAdd' -- 

        // -- Metode 'createSub' -- 

        // -- Metode 'createMul' -- 

        // -- Metode 'createDiv' -- 

        // -- Metode 'createAnd' -- 

        // -- Metode 'createOr' -- 

        // -- Metode 'createEqual' -- 

        // -- Metode 'createLt' -- 

        // -- Metode 'createGt' -- 

        // -- Metode 'createNotEqual' -- 

        // -- Metode 'createLtEqual' -- 

        // -- Metode 'createGtEqual' -- 

        // -- Metode 'createConcat' --


        public static genrap.manip.impl.types.ExprOperator createNeg()
        {
            // Returns the shared instance, so repeated calls yield the same reference.
            return CONST_NEG;
        }

        public static genrap.manip.impl.types.ExprOperator createNot()
        {
            return CONST_NOT;
        }

        public static genrap.manip.impl.types.ExprOperator createAdd()
        {
            return CONST_ADD;
        }

        public static genrap.manip.impl.types.ExprOperator createSub()
        {
            return CONST_SUB;
        }

        public static genrap.manip.impl.types.ExprOperator createMul()
        {
            return CONST_MUL;
        }

        public static genrap.manip.impl.types.ExprOperator createDiv()
        {
            return CONST_DIV;
        }

        public static genrap.manip.impl.types.ExprOperator createAnd()
        {
            return CONST_AND;
        }

        public static genrap.manip.impl.types.ExprOperator createOr()
        {
            return CONST_OR;
        }

        public static genrap.manip.impl.types.ExprOperator createEqual()
        {
            return CONST_EQUAL;
        }

        public static genrap.manip.impl.types.ExprOperator createLt()
        {
            return CONST_LT;
        }

        public static genrap.manip.impl.types.ExprOperator createGt()
        {
            return CONST_GT;
        }

        public static genrap.manip.impl.types.ExprOperator createNotEqual()
        {
            return CONST_NOTEQUAL;
        }

        public static genrap.manip.impl.types.ExprOperator createLtEqual()
        {
            return CONST_LTEQUAL;
        }

        public static genrap.manip.impl.types.ExprOperator createGtEqual()
        {
            return CONST_GTEQUAL;
        }
    
        public static genrap.manip.impl.types.ExprOperator createConcat()
        {
            return CONST_CONCAT;
        }

        // -- Metode 'match' --


public virtual void match()
{
    // Walks the variants in numbering order, and for any operator from the factories one branch
    // returns. The throw is reached only by a variant outside 0 to 14, which nothing shown
    // produces.
    if (isNeg())
        return;
    else if (isNot())
        return;
    else if (isAdd())
        return;
    else if (isSub())
        return;
    else if (isMul())
        return;
    else if (isDiv())
        return;
    else if (isAnd())
        return;
    else if (isOr())
        return;
    else if (isEqual())
        return;
    else if (isLt())
        return;
    else if (isGt())
        return;
    else if (isNotEqual())
        return;
    else if (isLtEqual())
        return;
    else if (isGtEqual())
        return;
    else if (isConcat())
        return;
    else
        throw ocean.common.Err.errM(this);
}

// -- Outputters
        // -- Metode 'isNeg' --

        public virtual bool isNeg()
        {
            // Each isX test compares Variant with one fixed number. Neg is 0 and the numbers rise
            // by one in the order of the declaration list above the class.
            return ( (Variant == 0) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isNot' --

        public virtual bool isNot()
        {
            return ( (Variant == 1) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isAdd' --

        public virtual bool isAdd()
        {
            return ( (Variant == 2) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isSub' --

        public virtual bool isSub()
        {
            return ( (Variant == 3) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isMul' --

        public virtual bool isMul()
        {
            return ( (Variant == 4) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isDiv' --

        public virtual bool isDiv()
        {
            return ( (Variant == 5) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isAnd' --

        public virtual bool isAnd()
        {
            return ( (Variant == 6) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isOr' --

        public virtual bool isOr()
        {
            return ( (Variant == 7) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isEqual' --

        public virtual bool isEqual()
        {
            return ( (Variant == 8) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isLt' --

        public virtual bool isLt()
        {
            return ( (Variant == 9) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isGt' --

        public virtual bool isGt()
        {
            return ( (Variant == 10) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isNotEqual' --

        public virtual bool isNotEqual()
        {
            return ( (Variant == 11) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isLtEqual' --

        public virtual bool isLtEqual()
        {
            return ( (Variant == 12) ? 1 : 0 ) != 0;
        }

        // -- Metode 'isGtEqual' --

        public virtual bool isGtEqual()
        {
            return ( (Variant == 13) ? 1 : 0 ) != 0;
        }
    
    	// -- Metode 'isConcat' --

        public virtual bool isConcat()
        {
            // Concat is the last variant, 14. A new operator needs its own number and CONST_
            // field, a factory, an isX test, and branches in match and ToString.
            return ( (Variant == 14) ? 1 : 0 ) != 0;
        }


        public override string ToString()
        {
            // Returns one lower-case name per operator; for example, Variant 11 prints as
            // notEqual. A variant no branch knows throws SchemaException.err().
            if (isNeg())
            {
                return "neg";
            }
            else if (isNot())
            {
                return "not";
            }
            else if (isAdd())
            {
                return "add";
            }
            else if (isSub())
            {
                return "sub";
            }
            else if (isMul())
            {
                return "mul";
            }
            else if (isDiv())
            {
                return "div";
            }
            else if (isAnd())
            {
                return "and";
            }
            else if (isOr())
            {
                return "or";
            }
            else if (isEqual())
            {
                return "equal";
            }
            else if (isLt())
            {
                return "lt";
            }
            else if (isGt())
            {
                return "gt";
            }
            else if (isNotEqual())
            {
                return "notEqual";
            }
            else if (isLtEqual())
            {
                return "ltEqual";
            }
            else if (isGtEqual())
            {
                return "gtEqual";
            }
            else if (isConcat())
            {
                return "concat";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(genrap.manip.impl.types.ExprOperator obj)
        {
            // Only the variant number is compared. A copy made through MemberwiseClone therefore
            // still equals the shared instance with the same number.
            if (obj == null)
                return false;
            else
                return  (Variant==obj.Variant) ? true : false;
        }

        public override bool Equals(object obj)
        {
            // The type test rejects null and other types before eq is called.
            return (((obj is ExprOperator) && eq((ExprOperator)obj)) ? 1 : 0) !=0;
        }

        public override int GetHashCode()
        {
            // Computed on every call, because there is no cache field. The + binds tighter than ^,
            // so Add (2) yields (2*(2-79)+1601) ^ TYPE_HASH = 1447 ^ TYPE_HASH, and Concat (14)
            // yields 691 ^ TYPE_HASH.
            return Variant*(Variant-79)+1601 ^ TYPE_HASH;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
		    // Calls the vjsharp clone helper and drops its result, then returns a shallow copy
		    // carrying the same Variant.
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        //----------------------------------- local data


        private const int TYPE_HASH = -1430989351;
        /// <summary>
        /// The shared operator instances are built once, when the class is initialised, in
        /// numbering order. Every createX returns one of these, so reference comparison also works
        /// between factory results.
        /// </summary>
        private static readonly ExprOperator CONST_NEG = new ExprOperator(0);
        private static readonly ExprOperator CONST_NOT = new ExprOperator(1);
        private static readonly ExprOperator CONST_ADD = new ExprOperator(2);
        private static readonly ExprOperator CONST_SUB = new ExprOperator(3);
        private static readonly ExprOperator CONST_MUL = new ExprOperator(4);
        private static readonly ExprOperator CONST_DIV = new ExprOperator(5);
        private static readonly ExprOperator CONST_AND = new ExprOperator(6);
        private static readonly ExprOperator CONST_OR = new ExprOperator(7);
        private static readonly ExprOperator CONST_EQUAL = new ExprOperator(8);
        private static readonly ExprOperator CONST_LT = new ExprOperator(9);
        private static readonly ExprOperator CONST_GT = new ExprOperator(10);
        private static readonly ExprOperator CONST_NOTEQUAL = new ExprOperator(11);
        private static readonly ExprOperator CONST_LTEQUAL = new ExprOperator(12);
        private static readonly ExprOperator CONST_GTEQUAL = new ExprOperator(13);
        private static readonly ExprOperator CONST_CONCAT = new ExprOperator(14);

        /// <summary>
        /// The only state: it decides both equality in eq and the name ToString prints.
        /// </summary>
        private readonly int Variant;


        

    } // class


} // package
