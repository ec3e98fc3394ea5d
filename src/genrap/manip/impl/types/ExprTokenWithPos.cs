/*
 * Pairs an ExprToken with two ints, ix and length, as an immutable record. The constructor is
 * private, so create is the only way to build one from outside, and it requires a non-null token.
 * The setters never change the object; each returns a copy with one field replaced. eq compares
 * all three fields through the private EqToken, EqIx and EqLength helpers, and the hash mixes the
 * same three fields and is cached after its first computation.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using _root_ = genrap.manip.impl.types;
using _intf_ = genrap.manip.intf.types;

namespace genrap.manip.impl.types
{
    /// <summary>
    /// The ic $ExprTokenWithPos has been derived from:
    /// 
    /// <pre>
    /// data ExprTokenWithPos
    ///   new(
    /// 	ExprToken token,
    /// 	int 		  ix,
    ///     int           length
    ///    )
    /// 
    /// 
    ///   methods
    /// 	  bind fieldget[public,token,ExprToken,getToken]
    /// 	 |bind fieldget[public,ix,int,getIx]
    /// 	 |bind fieldget[public,length,int,getLength]
    /// 	 
    /// 
    /// 	 |bind fieldset[public,token,setToken]
    /// 
    /// 	 
    /// 	 |bind fieldset[public,ix,setIx]
    /// 	 
    /// 	 |bind fieldset[public,length,setLength]
    /// 
    /// 	 |public eq[...]
    /// 
    /// 	 |private eqToken[...], eqIx[...], eqLength[...]
    /// 
    /// 	 |public toString[...]
    /// 
    /// 	 |public hashCode[...]
    /// </pre>
    /// 
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprTokenWithPos : ImmObject
    {

        //----------------------------------- constructors


        // -- Constructor --

        private ExprTokenWithPos(genrap.manip.impl.types.ExprToken token, int ix, int length)
        {
            // Zero marks the cached hash as not yet computed.
            this.Hash = 0;
            this.Token = token;
            this.Ix = ix;
            this.Length = length;
        }

        //----------------------------------- methods

        // -- Metode 'create' --


        public static genrap.manip.impl.types.ExprTokenWithPos create(genrap.manip.impl.types.ExprToken token, int ix, int length)
        {
            // Only the token is checked. The two ensure(true) calls accept any int for ix and
            // length, negatives included.
            SchemaException.ensure(token != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new genrap.manip.impl.types.ExprTokenWithPos(token, ix, length);
        }

        // -- Metode 'getToken' -- 

        // -- Metode 'getIx' -- 

        // -- Metode 'getLength' --


        public virtual genrap.manip.impl.types.ExprToken getToken()
        {
            return Token;
        }

        public virtual int getIx()
        {
            return Ix;
        }

        public virtual int getLength()
        {
            return Length;
        }

        // -- Metode 'setToken' -- 

        // -- Metode 'setIx' -- 

        // -- Metode 'setLength' --


        public virtual genrap.manip.impl.types.ExprTokenWithPos setToken(genrap.manip.impl.types.ExprToken token)
        {
            SchemaException.ensure(token != null);
            // Returns a new record with the token replaced, while this one keeps its old token.
            // setIx and setLength work the same way.
            return new genrap.manip.impl.types.ExprTokenWithPos(token, Ix, Length);
        }

        public virtual genrap.manip.impl.types.ExprTokenWithPos setIx(int ix)
        {
            SchemaException.ensure(true);
            return new genrap.manip.impl.types.ExprTokenWithPos(Token, ix, Length);
        }

        public virtual genrap.manip.impl.types.ExprTokenWithPos setLength(int length)
        {
            SchemaException.ensure(true);
            return new genrap.manip.impl.types.ExprTokenWithPos(Token, Ix, length);
        }

        // -- Metode 'eq' --




        public override bool Equals(object obj)
        {
            // The type test rejects null and other types before eq runs.
            return (((obj is ExprTokenWithPos) && eq((ExprTokenWithPos)obj)) ? 1 : 0)!=0;
        }

        public virtual bool eq(genrap.manip.impl.types.ExprTokenWithPos obj)
        {
            // All three fields must match, so the same token at a different ix or with a different
            // length is not equal.
            if (obj == null)
                return false;
            else if (object.ReferenceEquals(this, obj))
                return true;
            else
                return ((EqToken(this, obj) && EqIx(this, obj) && EqLength(this, obj))?1:0 ) !=0;
        }
    
        // -- Metode 'eqToken' --

        // -- Metode 'eqIx' --

        // -- Metode 'eqLength' --


        private static bool EqToken(genrap.manip.impl.types.ExprTokenWithPos o1, genrap.manip.impl.types.ExprTokenWithPos o2)
        {
            genrap.manip.impl.types.ExprToken tmp5 = o1.getToken();
            genrap.manip.impl.types.ExprToken tmp6 = o2.getToken();
            // Treats two null tokens as equal and otherwise delegates to ExprToken.eq. Through
            // create and setToken the tokens are never null.
            return ( ((tmp5==null) ? (tmp6==null) : ((tmp6!=null && tmp5.eq(tmp6))) )?1:0 ) !=0;
        }
    
        private static bool EqIx(genrap.manip.impl.types.ExprTokenWithPos o1, genrap.manip.impl.types.ExprTokenWithPos o2)
        {
            int tmp7 = o1.getIx();
            int tmp8 = o2.getIx();
            // Plain int comparison; EqLength below follows the same pattern.
            return ( tmp7==tmp8 ? 1 : 0 ) != 0;
        }
    
        private static bool EqLength(genrap.manip.impl.types.ExprTokenWithPos o1, genrap.manip.impl.types.ExprTokenWithPos o2)
        {
            int tmp = o1.getLength();
            int tmp2 = o2.getLength();
            return ( tmp==tmp2 ? 1 : 0 ) != 0;
        }

        // -- Outputters

        public override string ToString()
        {
            {
                // Produces {token=..., ix=..., length=...}; for example, a comma token at ix 4
                // with length 1 prints {token=comma, ix=4, length=1}.
                java.lang.StringBuffer res = new java.lang.StringBuffer();
                res.append("{");
                res.append("token=");
                res.append(getToken());
                res.append(", ");
                res.append("ix=");
                res.append(getIx());
                res.append(", ");
                res.append("length=");
                res.append(getLength());
                res.append("}");
                return res.ToString();
            }
        }

        public override int GetHashCode()
        {
            if (Hash == 0)
            {
                // Starts from TYPE_HASH and XORs in each field plus its own fixed offset, so a
                // change to any one field changes the mix. Token.GetHashCode needs a non-null
                // token, which create and setToken guarantee.
                int tmp=TYPE_HASH;
                tmp ^= Token.GetHashCode()+-1594751319;
                tmp ^= Ix+-1345880449;
                tmp ^= Length+1864139830;
                // A mix of 0 is replaced by TYPE_HASH so that the not-computed marker stays
                // distinct.
                Hash = tmp!=0 ? tmp : TYPE_HASH;
            }
            return Hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
		    // Calls the vjsharp clone helper and drops its result, then returns a shallow copy
		    // sharing the same token reference.
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        //----------------------------------- local data

        private const int TYPE_HASH = (-126813654);
        private int Hash;

        /// <summary>
        /// Set once in the constructor; the setters build new instances rather than changing these
        /// fields.
        /// </summary>
        private readonly genrap.manip.impl.types.ExprToken Token;
        private readonly int Ix;
        private readonly int Length;

        

    } // class


} // package
