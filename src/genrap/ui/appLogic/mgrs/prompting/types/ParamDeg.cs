/*
 * Bundles a name string, an integer deg and a ParamKeys value deps into one immutable record.
 * create requires name and deps to be non-null, and each set method returns a new instance that
 * copies the other two fields. Equality compares all three fields, with deps compared through
 * ParamKeys.eq. The lazily cached hash mixes all three fields, so equal records hash alike.
 * ParamDegs stores each record under its name.
 */
using sys = System;
using text = System.Text;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    public class ParamDeg : schema.runtime.datatypes.ImmObject {
        const int	TYPE_HASH	=   1236037721;
        /// <summary>
        /// Cached hash, which stays 0 until GetHashCode first runs.
        /// </summary>
        int hash;
        readonly string name;
        readonly int deg;
        readonly genrap.odl.intf.types.query.ParamKeys deps;

        ParamDeg( string name, int deg, genrap.odl.intf.types.query.ParamKeys deps ) {
            hash = 0;
            this.name = name;
            this.deg = deg;
            this.deps = deps;
        }

        /// <summary>
        /// These null checks matter because GetHashCode calls name.GetHashCode and deps.GetHashCode
        /// directly.
        /// </summary>
        public static ParamDeg create( string name, int deg, genrap.odl.intf.types.query.ParamKeys deps ) {
            schema.runtime.err.SchemaException.ensure( name != null );
            schema.runtime.err.SchemaException.ensure( true );
            schema.runtime.err.SchemaException.ensure( deps != null );
            return new ParamDeg( name,  deg,  deps );
        }

        public virtual string getName() {
            return name;
        }

        public virtual int getDeg() {
            return deg;
        }

        public virtual genrap.odl.intf.types.query.ParamKeys getDeps() {
            return deps;
        }

        public virtual ParamDeg setName( string name ) {
            schema.runtime.err.SchemaException.ensure( name != null );
            return new ParamDeg( name,  deg,  deps );
        }

        /// <summary>
        /// deg has no range rule, so any int is accepted, including zero and negative numbers.
        /// </summary>
        public virtual ParamDeg setDeg( int deg ) {
            schema.runtime.err.SchemaException.ensure( true );
            return new ParamDeg( name,  deg,  deps );
        }

        public virtual ParamDeg setDeps( genrap.odl.intf.types.query.ParamKeys deps ) {
            schema.runtime.err.SchemaException.ensure( deps != null );
            return new ParamDeg( name,  deg,  deps );
        }

        public override bool Equals( object obj ) {
            return ( ( ( obj   is ParamDeg ) ) && ( eq( ((ParamDeg) obj) ) ) );
        }

        public virtual bool eq( ParamDeg obj ) {
            if( obj == null )
                return false;
            if( this == obj )
                return true;
            return ( eqName( this, obj ) && eqDeg( this, obj ) && eqDeps( this, obj ) );
        }

        static bool eqName( ParamDeg o1, ParamDeg o2 ) {
            string a = o1.getName();
            string b = o2.getName();
            // Compares the names with string Equals, so the match is ordinal and case-sensitive.
            return ( a == null ?
                                b == null :
                                b != null && a.Equals( b ) );
        }

        static bool eqDeg( ParamDeg o1, ParamDeg o2 ) {
            int a = o1.getDeg();
            int b = o2.getDeg();
            return ( a == b );
        }

        static bool eqDeps( ParamDeg o1, ParamDeg o2 ) {
            genrap.odl.intf.types.query.ParamKeys a = o1.getDeps();
            genrap.odl.intf.types.query.ParamKeys b = o2.getDeps();
            return ( a == null ?
                                b == null :
                                b != null && a.eq( b ) );
        }

        /// <summary>
        /// Gives text such as {name=a, deg=2, deps=...}, with deps written by its own ToString.
        /// </summary>
        public override string ToString() {
            text.StringBuilder tmp = new text.StringBuilder();
            tmp.Append( "{" ).Append( "name=" ).Append( getName() ).Append( ", " )
            .Append( "deg=" ).Append( getDeg() ).Append( ", " ).Append( "deps=" )
            .Append( getDeps() ).Append( "}" );
            return tmp.ToString();
        }

        public override int GetHashCode() {
            if( hash == 0 ) {
                int h = TYPE_HASH;
                h ^= ( name.GetHashCode() + -605825061 );
                // deg enters the hash as deg + 1227373750, so deg 0 contributes 1227373750 and deg
                // 1 contributes 1227373751.
                h ^= ( deg + 1227373750 );
                h ^= ( deps.GetHashCode() + -606119020 );
                // A zero result is replaced with TYPE_HASH so that 0 can keep meaning not yet
                // computed.
                hash = ( ( h != 0 ) ?
                                            h :
                                            TYPE_HASH );
            }
            return hash;
        }
    }
}
