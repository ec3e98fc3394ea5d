/*
 * Pairs a ParamKeys value deps with a ParamDegs collection deg as one immutable result. create
 * rejects null for either part, and the set methods return new instances. Equality compares deps
 * through ParamKeys.eq and deg through ParamDegs.eq, which ignores the order of the records. The
 * hash is cached on first use and mixes both parts.
 */
using sys = System;
using text = System.Text;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    public class ParamDepsRes : schema.runtime.datatypes.ImmObject {
        const int	TYPE_HASH	=   -1014040945;
        /// <summary>
        /// 0 marks a hash that has not been computed yet.
        /// </summary>
        int hash;
        readonly genrap.odl.intf.types.query.ParamKeys deps;
        readonly ParamDegs deg;

        ParamDepsRes( genrap.odl.intf.types.query.ParamKeys deps, ParamDegs deg ) {
            hash = 0;
            this.deps = deps;
            this.deg = deg;
        }

        /// <summary>
        /// GetHashCode dereferences both parts without null tests, so these checks keep that call
        /// valid.
        /// </summary>
        public static ParamDepsRes create( genrap.odl.intf.types.query.ParamKeys deps, ParamDegs deg ) {
            schema.runtime.err.SchemaException.ensure( deps != null );
            schema.runtime.err.SchemaException.ensure( deg != null );
            return new ParamDepsRes( deps,  deg );
        }

        public virtual genrap.odl.intf.types.query.ParamKeys getDeps() {
            return deps;
        }

        public virtual ParamDegs getDeg() {
            return deg;
        }

        /// <summary>
        /// deg is carried over unchanged into the new result.
        /// </summary>
        public virtual ParamDepsRes setDeps( genrap.odl.intf.types.query.ParamKeys deps ) {
            schema.runtime.err.SchemaException.ensure( deps != null );
            return new ParamDepsRes( deps,  deg );
        }

        public virtual ParamDepsRes setDeg( ParamDegs deg ) {
            schema.runtime.err.SchemaException.ensure( deg != null );
            return new ParamDepsRes( deps,  deg );
        }

        public override bool Equals( object obj ) {
            return ( ( ( obj   is ParamDepsRes ) ) && ( eq( ((ParamDepsRes) obj) ) ) );
        }

        public virtual bool eq( ParamDepsRes obj ) {
            if( obj == null )
                return false;
            if( this == obj )
                return true;
            return ( eqDeps( this, obj ) && eqDeg( this, obj ) );
        }

        static bool eqDeps( ParamDepsRes o1, ParamDepsRes o2 ) {
            genrap.odl.intf.types.query.ParamKeys a = o1.getDeps();
            genrap.odl.intf.types.query.ParamKeys b = o2.getDeps();
            return ( a == null ?
                                b == null :
                                b != null && a.eq( b ) );
        }

        static bool eqDeg( ParamDepsRes o1, ParamDepsRes o2 ) {
            ParamDegs a = o1.getDeg();
            ParamDegs b = o2.getDeg();
            // Delegates to ParamDegs.eq, so two results whose records are stored in a different
            // order still compare equal.
            return ( a == null ?
                                b == null :
                                b != null && a.eq( b ) );
        }

        /// <summary>
        /// Gives text such as {deps=..., deg=[...]}, where deg is printed as the bracketed list
        /// from ParamDegs.ToString.
        /// </summary>
        public override string ToString() {
            text.StringBuilder tmp = new text.StringBuilder();
            tmp.Append( "{" ).Append( "deps=" ).Append( getDeps() )
            .Append( ", " ).Append( "deg=" ).Append( getDeg() ).Append( "}" );
            return tmp.ToString();
        }

        public override int GetHashCode() {
            if( hash == 0 ) {
                int h = TYPE_HASH;
                // Each part gets its own offset before the XOR; these are the same offsets
                // ParamDeg uses for its deps and deg fields.
                h ^= ( deps.GetHashCode() + -606119020 );
                h ^= ( deg.GetHashCode() + 1227373750 );
                // A zero result becomes TYPE_HASH, so the cache check above does not recompute on
                // every call.
                hash = ( ( h != 0 ) ?
                                            h :
                                            TYPE_HASH );
            }
            return hash;
        }
    }
}
