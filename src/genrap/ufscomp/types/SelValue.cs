/*
 * Defines an immutable value that holds a DataType, a list flag and a SelEntityKind. The public
 * way to build one is create, which hands the non-null conditions for type and kind to
 * SchemaException.ensure. Each setter returns a new instance with one component replaced and
 * leaves the receiver as it was. Equality compares all three components, using the eq methods of
 * DataType and SelEntityKind. GetHashCode computes its result once and keeps it in the hash field.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.err;

using BigDecimal = System.Decimal;

namespace genrap.ufscomp.types
{
	//=== JaverObj implementation ===        

    //REF Types.schema:7
    public class SelValue : schema.runtime.datatypes.ImmObject
    {
        //               genrap.odl.intf.types.datatypes.DataType type
        //               bool isList
        //               genrap.ufscomp.types.SelEntityKind kind

        //DEC Java convention constructor 
        private SelValue(genrap.odl.intf.types.datatypes.DataType type, bool isList, genrap.ufscomp.types.SelEntityKind kind)
        {
            
            //DEC primer:PrimObject
            hash = 0;
            //DEC primer:PrimObjectAdd:DataObject
            //DEC primer:PrimObjectAdd:SelValue
            this.type = type;
            // The private constructor stores its arguments without checking them, so create and
            // the setters run their ensure checks before calling it.
            this.isList = isList;
            this.kind = kind;            
        }
        private const int TYPE_HASH = 1242296663;
        
        public static SelValue create(genrap.odl.intf.types.datatypes.DataType type, bool isList, genrap.ufscomp.types.SelEntityKind kind)
        {
            // Both type and kind are passed to ensure as non-null conditions, which GetHashCode
            // relies on when it calls GetHashCode on each of them.
            SchemaException.ensure( type != null && true);
            SchemaException.ensure(true);
            SchemaException.ensure( kind != null);

            //DEC primer:PrimCreate:ClassPrimObject
            return new SelValue(type, isList, kind);
        }
        
        /// <summary>
        /// A value of 0 means the hash has not been computed yet, and every new instance starts
        /// with 0.
        /// </summary>
        private int hash;

        //DEC get0 for mandatory tuple component
        public virtual genrap.odl.intf.types.datatypes.DataType getType()
        {
            return type;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getIsList()
        {
            return isList;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual genrap.ufscomp.types.SelEntityKind getKind()
        {
            return kind;
        }
        
        //               genrap.odl.intf.types.datatypes.DataType type
        private readonly genrap.odl.intf.types.datatypes.DataType type;
        
        //               bool isList
        private readonly bool isList;
        
        //               genrap.ufscomp.types.SelEntityKind kind
        private readonly genrap.ufscomp.types.SelEntityKind kind;

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.SelValue setType( genrap.odl.intf.types.datatypes.DataType type)
        {
            SchemaException.ensure( type != null && true);

            // The result is a fresh object with its own uncached hash, and the receiver is
            // unchanged, so callers must keep the returned value.
            return new SelValue( type, isList, kind);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.SelValue setIsList(bool isList)
        {
            SchemaException.ensure(true);

            return new SelValue( type, isList, kind);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.SelValue setKind( genrap.ufscomp.types.SelEntityKind kind)
        {
            SchemaException.ensure( kind != null);

            return new SelValue( type, isList, kind);
        }
        
        //DEC primer:PrimEquals
        public override bool Equals(Object obj) 
        {
            // The is test also accepts subclasses of SelValue; anything else, including null,
            // gives false without calling eq.
            return (obj is SelValue && eq( (SelValue) obj));
        }
 
        public virtual bool eq( genrap.ufscomp.types.SelValue obj)
        {
            if( obj == null)
                return false;
            // Comparing references first skips the three component comparisons when an object is
            // compared with itself.
            if( this == obj)
                return true;         

            //DEC primer:PrimEqualsImpl
            return eqType( this, obj) && eqIsList( this, obj) && eqKind( this, obj);
        }
        
        //DEC primer:PrimEqualsDetail
        private static bool eqType( genrap.ufscomp.types.SelValue o1, genrap.ufscomp.types.SelValue o2)
        {
            // Two null types count as equal and one null against a non-null counts as unequal;
            // otherwise the result comes from DataType.eq, not from Equals.
            return (o1.getType() == null
                    ? o2.getType() == null
                    : o2.getType() != null && o1.getType().eq( o2.getType()));
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqIsList( genrap.ufscomp.types.SelValue o1, genrap.ufscomp.types.SelValue o2)
        {
            return o1.getIsList() == o2.getIsList();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqKind( genrap.ufscomp.types.SelValue o1, genrap.ufscomp.types.SelValue o2)
        {
            return (o1.getKind() == null
                    ? o2.getKind() == null
                    : o2.getKind() != null && o1.getKind().eq( o2.getKind()));
        }

        //DEC primer:PrimToString
        //DEC primer:PrimToStringImpl
        public override String ToString()
        {        
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append( "{");
            // The cast to object makes append take its object overload for the type; the output
            // has the form {type=..., isList=true, kind=...}.
            buf.append( "type="); buf.append( (object) getType());
            buf.append( ", ");
            buf.append( "isList="); buf.append( getIsList());
            buf.append( ", ");
            buf.append( "kind="); buf.append( (object) getKind());
            buf.append( "}");
            
            return buf.ToString();
        }
        
        //DEC primer:PrimHashCode
        public override int GetHashCode()
        {
            // Only the first call computes the hash; later calls return the cached field.
            if( hash == 0) {
                int hc = TYPE_HASH;

                //DEC primer:HashCodeImpl
                hc = hc ^ ((type.GetHashCode()+(-605623158)));
// The two constants are bitwise complements (~(-1790170681) is 1790170680), so changing isList
// inverts every bit of the hash.
hc = hc ^ ((isList == false ? (-1790170681) : (1790170680)));
hc = hc ^ ((kind.GetHashCode()+(-605906716)));
                // A result of 0 is replaced by the TYPE_HASH value, so a stored 0 never has to be
                // recomputed on every call.
                hash = ((hc != 0) ? hc : 1242296663);
            }
            return hash;
        }
        
        //DEC primer:PrimClone
        public new virtual Object MemberwiseClone()
        {
            // The copy comes from base.MemberwiseClone after ObjectImpl.clone is called on this;
            // it is shallow and keeps the cached hash.
            ObjectImpl.clone( this);
            return base.MemberwiseClone();
        }
    }
}
