/*
 * Represents a three-way choice held as an int variant: 0 for none, 1 for lazy and 2 for children,
 * with only children carrying a TreeViewNodes value. None and lazy are shared singletons, and
 * createChildren builds a new instance each time. Callers test the variant with isNone, isLazy or
 * isChildren before calling asChildren, which checks the variant first. Equality and hashing
 * combine the variant with the optional value, and the hash is computed once and cached.
 */
using System;
using System.Text;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.err;

using BigDecimal = System.Decimal;

namespace genrap.ufscomp.types
{
	//=== JaverObj implementation ===        

    //REF Types.schema:206
    public class TreeChildren : schema.runtime.datatypes.ImmObject
    {
        //DEC Java convention constructor 
        private TreeChildren( int variant)
        {
            
            //DEC primer:PrimObject
            hash = 0;
            //DEC primer:PrimObjectAdd:ClassTreeChildren
            //DEC primer:PrimObject1VariantCreate
            this.variant = variant;
            // None and lazy carry no payload, so value stays null, which eq and GetHashCode both
            // handle.
            value = null;
        }        

        //DEC Java convention constructor 
        private TreeChildren( int variant, Object value)
        {
            
            //DEC primer:PrimObject
            hash = 0;
            
            //DEC primer:PrimObjectCond:ClassTreeChildren
            SchemaException.ensure( value != null && true);            

            //DEC primer:PrimObject1VariantCreate
            this.variant = variant;
            //DEC primer:PrimObjectAdd:ClassTreeChildren
            this.value = value;
        }
        private const int TYPE_HASH = 450890717;
        
        public static genrap.ufscomp.types.TreeChildren createNone()
        {
            // Every call returns the same instance, so none values can be compared by reference as
            // well as by eq.
            return CONST_NONE;
        }
        
        public static genrap.ufscomp.types.TreeChildren createLazy()
        {
            return CONST_LAZY;
        }
        
        public static genrap.ufscomp.types.TreeChildren createChildren( genrap.ufscomp.types.TreeViewNodes value)
        {
            // The two-argument constructor passes value != null to ensure, so the children variant
            // always gets a payload.
            return new genrap.ufscomp.types.TreeChildren( 2, value);
        }
        
        //DEC get0v for optional tuple component
        public virtual bool isNone()
        {
            return variant == 0;
        }
        
        //DEC get0v for optional tuple component
        public virtual bool isLazy()
        {
            return variant == 1;
        }
        
        //DEC get0v for optional tuple component
        public virtual bool isChildren()
        {
            return variant == 2;
        }
        
        //DEC getC for optional tuple component
        public virtual genrap.ufscomp.types.TreeViewNodes asChildren()
        {
            // Calling this on none or lazy trips the ensure check before the cast is reached.
            SchemaException.ensure( isChildren());

            return (genrap.ufscomp.types.TreeViewNodes) value;
        }
        
        private int hash;
        
        //               int variant
        private readonly int variant;
        
        //               object value
        private readonly object value;

        //DEC primer:PrimMatch
        public virtual void match()
        {
            // Each known variant has an empty branch; any other variant reaches Err.errM and is
            // thrown.
            if( isNone()) { //DEC matchCase:1257632483224
            } else if( isLazy()) { //DEC matchCase:1257632763985
            } else if( isChildren()) { //DEC matchCase:1257632769256
            } else
                throw ocean.common.Err.errM(this);
        }
        
        //DEC primer:PrimSelectUnpack
        public virtual void matchUnpack()
        {
            if( isNone()) {//DEC matchCase:1257632483224
            } else if( isLazy()) {//DEC matchCase:1257632763985
            } else if( isChildren()) { //DEC matchCase:1257632769256
                // The result is discarded, so this branch only runs the variant check and the cast
                // inside asChildren.
                asChildren();
            } else
                throw   ocean.common.Err.errM(this);
        }

        //DEC primer:PrimToString
        //DEC primer:PrimToStringImpl
        public override String ToString()
        {
            // Output is none, lazy, or children(...) with the payload's own text inside the
            // parentheses.
            if( isNone())
                return "none";
            if( isLazy())
                return "lazy";
            if( isChildren())
                return new StringBuilder().Append( "children(").Append( asChildren()).Append( ")").ToString();
            
            // This is reached only for a variant outside 0 to 2, which none of the factories shown
            // create.
            throw SchemaException.err();
        }
        
        public virtual bool eq( genrap.ufscomp.types.TreeChildren obj)
        {
            if( obj == null)
                return false;
            // The variants must match, and then the payloads are compared with Equals; for none
            // and lazy both payloads are null and count as equal.
            if( this == obj)
                return true;         

            //DEC primer:PrimEqualsImpl
            return variant == obj.variant
                    && (value == null
                        ? obj.value == null
                        : obj.value != null && value.Equals( obj.value));
        }
        
        //DEC primer:PrimEquals
        public override bool Equals(Object obj) 
        {
            return (obj is TreeChildren && eq( (TreeChildren) obj));
        }
        
        //DEC primer:PrimHashCode
        public override int GetHashCode()
        {
            if( hash == 0) {
                //DEC primer:HashCodeImpl
                int hc = variant*(variant - 79) + 1601;
// String payloads are hashed with StringImpl.hashCode and any other payload with
// ObjectImpl.hashCode; a null payload XORs in the fixed constant instead.
if( value != null) hc = hc ^ (value is string ? StringImpl.hashCode(( string) value) : ObjectImpl.hashCode( value));
else hc = hc ^ 450890717;
                // A result of 0 is replaced by the fallback so that the cached 0 keeps meaning not
                // computed.
                hash = ((hc != 0) ? hc : 450890717);
            }
            return hash;
        }
        
        //DEC primer:PrimClone
        public new virtual Object MemberwiseClone()
        {
            // The shallow copy from base.MemberwiseClone shares the payload object and keeps the
            // cached hash.
            ObjectImpl.clone( this);
            return base.MemberwiseClone();
        }
        
        //DEC primer:PrimSelectLazy
        private static readonly genrap.ufscomp.types.TreeChildren CONST_NONE = new genrap.ufscomp.types.TreeChildren(0);

        //DEC primer:PrimSelectLazy
        private static readonly genrap.ufscomp.types.TreeChildren CONST_LAZY = new genrap.ufscomp.types.TreeChildren(1);

        static TreeChildren()
        {
		
		    // Static field initializers run before the static constructor body, so these
		    // assignments replace the earlier instances, and createNone and createLazy return the
		    // ones made here.
		    CONST_NONE = new genrap.ufscomp.types.TreeChildren( 0)/*DEC closedPack*/;
		
		    CONST_LAZY = new genrap.ufscomp.types.TreeChildren( 1)/*DEC closedPack*/;
        }
    }
}
