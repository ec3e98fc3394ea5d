/*
 * Holds one fetched StaticValueList together with a hasMore flag as an immutable value. create
 * checks that data is non-null, and the set methods return new instances instead of changing
 * fields. Equality and hashing both cover data and hasMore, so results that are equal also hash
 * alike.
 */
using sys = System;
using text = System.Text;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    public class ListFetchResult : schema.runtime.datatypes.ImmObject {
        const int	TYPE_HASH	=   1951008729;
        /// <summary>
        /// Lazily cached hash, where 0 means not yet computed; this is why GetHashCode never stores
        /// 0.
        /// </summary>
        int hash;
        readonly genrap.reportschema.document.StaticValueList data;
        readonly bool hasMore;

        ListFetchResult( genrap.reportschema.document.StaticValueList data, bool hasMore ) {
            hash = 0;
            this.data = data;
            this.hasMore = hasMore;
        }

        public static ListFetchResult create( genrap.reportschema.document.StaticValueList data, bool hasMore ) {
            // GetHashCode calls data.GetHashCode without a null test, so this non-null check keeps
            // that call valid.
            schema.runtime.err.SchemaException.ensure( data != null );
            schema.runtime.err.SchemaException.ensure( true );
            return new ListFetchResult( data,  hasMore );
        }

        public virtual genrap.reportschema.document.StaticValueList getData() {
            return data;
        }

        public virtual bool getHasMore() {
            return hasMore;
        }

        /// <summary>
        /// Keeps hasMore and builds a new object, applying the same null rule as create to the new
        /// data.
        /// </summary>
        public virtual ListFetchResult setData( genrap.reportschema.document.StaticValueList data ) {
            schema.runtime.err.SchemaException.ensure( data != null );
            return new ListFetchResult( data,  hasMore );
        }

        public virtual ListFetchResult setHasMore( bool hasMore ) {
            schema.runtime.err.SchemaException.ensure( true );
            return new ListFetchResult( data,  hasMore );
        }

        public override bool Equals( object obj ) {
            return ( ( ( obj   is ListFetchResult ) ) && ( eq( ((ListFetchResult) obj) ) ) );
        }

        public virtual bool eq( ListFetchResult obj ) {
            if( obj == null )
                return false;
            if( this == obj )
                return true;
            return ( eqData( this, obj ) && eqHasMore( this, obj ) );
        }

        static bool eqData( ListFetchResult o1, ListFetchResult o2 ) {
            genrap.reportschema.document.StaticValueList a = o1.getData();
            genrap.reportschema.document.StaticValueList b = o2.getData();
            // Compares the lists with StaticValueList.eq rather than by reference identity.
            return ( a == null ?
                                b == null :
                                b != null && a.eq( b ) );
        }

        static bool eqHasMore( ListFetchResult o1, ListFetchResult o2 ) {
            bool a = o1.getHasMore();
            bool b = o2.getHasMore();
            return ( a == b );
        }

        /// <summary>
        /// Produces text such as {data=..., hasMore=true}, with the flag written as lowercase true
        /// or false.
        /// </summary>
        public override string ToString() {
            text.StringBuilder tmp = new text.StringBuilder();
            tmp.Append( "{" ).Append( "data=" )
            .Append( getData() ).Append( ", " ).Append( "hasMore=" )
            .Append( getHasMore() ? "true" : "false" ).Append( "}" );
            return tmp.ToString();
        }

        public override int GetHashCode() {
            if( hash == 0 ) {
                int h = TYPE_HASH;
                h ^= ( data.GetHashCode() + -606122758 );
                // The two constants differ, so results that differ only in hasMore get different
                // contributions to the hash.
                h ^= ( hasMore ? -1706932801 : 1706932800 );
                // If the XOR happens to give 0, TYPE_HASH is stored instead, so the cache is not
                // recomputed on every call.
                hash = ( ( h != 0 ) ?
                                            h :
                                            TYPE_HASH );
            }
            return hash;
        }
    }
}
