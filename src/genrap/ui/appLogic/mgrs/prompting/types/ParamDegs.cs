/*
 * Keeps ParamDeg records as an immutable collection, in an ObjectRecord keyed by each record's
 * name. create hands out the shared EMPTY instance, which is built on ObjectRecord.ZERO. put and
 * remove each wrap the record returned by the map in a new ParamDegs instead of changing this
 * one's field. hasKey and tryGet look records up by name, while getAll, eq, ToString and
 * GetHashCode walk the map's entries.
 */
using sys = System;
using text = System.Text;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    public class ParamDegs : schema.runtime.datatypes.ImmObject {
        public  static readonly ParamDegs EMPTY = new ParamDegs();
        const int	TYPE_HASH	=   -337536198;
        readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        int hash;

        ParamDegs( schema.runtime.@internal.datatypes.ObjectRecord map ) {
            hash = 0;
            this.map = map;
        }

        ParamDegs( ) : this( schema.runtime.@internal.datatypes.ObjectRecord.ZERO ) {}

        public static ParamDegs create() {
            return EMPTY;
        }

        public virtual bool eq( ParamDegs obj ) {
            ParamDegs self = this;
            if( obj == null )
                return false;
            if( this == obj )
                return true;
            // Equal sizes, plus every entry here finding an equal record under the same name in
            // obj, mean the two maps hold the same records whatever their iteration order.
            if( map.size() != obj.map.size() ) {
                return false;
            }
            java.util.Iterator it = map.iterator();
            while( it.hasNext() ) {
                object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
                ParamDeg elem = castElem( value );
                // The lookup key comes from the element's name, the same key put uses to store it.
                ParamDeg other = obj.tryGet( self.getKey( elem ) );
                if( other == null ) {
                    return false;
                }
                if( !eqElem( elem, other ) ) {
                    return false;
                }
            }
            return true;
        }

        static bool eqElem( ParamDeg o1, ParamDeg o2 ) {
            return ( o1 == null ?
                                 o2 == null :
                                 o2 != null && o1.eq( o2 ) );
        }

        public override bool Equals( object obj ) {
            return ( ( ( obj   is ParamDegs ) ) && ( eq( ((ParamDegs) obj) ) ) );
        }

        public virtual bool hasKey( string key ) {
            return map.hasField( key );
        }

        static ParamDeg castElem( object obj ) {
            return (ParamDeg) obj;
        }

        /// <summary>
        /// The cast is direct; put only accepts ParamDeg elements, and only put adds entries to the
        /// map.
        /// </summary>
        public virtual ParamDeg tryGet( string key ) {
            return (ParamDeg) map.@get( key );
        }

        /// <summary>
        /// Entries are copied into an array sized to the map, in the map's iteration order.
        /// </summary>
        public virtual ParamDeg[] getAll() {
            ParamDeg[] result = new ParamDeg[ map.size() ];
            int index = 0;
            java.util.Iterator it = map.iterator();
            while( it.hasNext() ) {
                object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
                result[ index++ ] = castElem( value );
            }
            return result;
        }

        public virtual int size() {
            return map.size();
        }

        public virtual ParamDegs put( ParamDeg elem ) {
            ParamDegs self = this;
            // The name must be non-null because it becomes the map key.
            schema.runtime.err.SchemaException.ensure( elem != null && self.getKey( elem ) != null );
            return new ParamDegs( map.put( self.getKey( elem ), elem ) );
        }

        string getKey( ParamDeg elem ) {
            return elem.getName();
        }

        public virtual ParamDegs remove( string key ) {
            schema.runtime.err.SchemaException.ensure( key != null );
            return new ParamDegs( map.removeKey( key ) );
        }

        public override string ToString() {
            ParamDeg[] all = getAll();
            text.StringBuilder tmp = new text.StringBuilder();
            tmp.Append( "[" );
            for( int i = 0; i < all.Length; i++ ) {
                tmp.Append( all[ i ] );
                // The separator goes after every element except the last, giving [a, b] for two
                // records and [] for an empty collection.
                if( i < ( size() - 1 ) ) {
                    tmp.Append( ", " );
                }
            }
            tmp.Append( "]" );
            return tmp.ToString();
        }

        public override int GetHashCode() {
            if( hash == 0 ) {
                // Starts from 0, since hash is 0 inside this branch, then XORs in each value's
                // hash. XOR ignores order, which matches eq, which also ignores iteration order.
                // For an empty map h stays 0 and TYPE_HASH is stored.
                int h = hash;
                java.util.Iterator it = map.iterator();
                while( it.hasNext() ) {
                    object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
                    h ^= ( ( value   is string ) ? value.GetHashCode() : value.GetHashCode() );
                }
                hash = ( ( h != 0 ) ?
                                            h :
                                            TYPE_HASH );
            }
            return hash;
        }
    }
}
