/*
 * Two-state tag, notVisited or onPath, stored as an int variant. The create methods hand out one
 * shared instance per state. The predicates and ToString dispatch on the variant, and any other
 * value makes match and ToString throw.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.text;
using java.util;

namespace genrap.manip.impl.types
{
    public class BFSEntry : ImmObject
    {
        private BFSEntry(int variant)
        {
            this.variant = variant;
        }

        public static BFSEntry createNotVisited()
        {
            return BFSEntry.CONST_NOTVISITED;
        }

        public static BFSEntry createOnPath()
        {
            return BFSEntry.CONST_ONPATH;
        }

        /// <summary>
        /// Both known states do nothing, so match throws only when the variant is neither.
        /// </summary>
        public virtual void match()
        {
            if (isNotVisited())
            {
            }
            else if (isOnPath())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isNotVisited()
        {
            return variant == VAR_NOTVISITED;
        }

        public virtual bool isOnPath()
        {
            return variant == VAR_ONPATH;
        }

        public override String ToString()
        {
            if (isNotVisited()) return "notVisited";
            if (isOnPath()) return "onPath";
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares variant values rather than references, so any two instances of the same state
        /// are equal.
        /// </summary>
        public virtual bool eq(BFSEntry obj)
        {
            if (obj == null) return false;
            return variant == obj.variant;
        }

        public override bool Equals(Object obj)
        {
            return (obj is BFSEntry) && eq((BFSEntry)obj);
        }

        public override int GetHashCode()
        {
            // + binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH.
            // notVisited gives 1601 ^ TYPE_HASH, and onPath gives (1*-78+1601) = 1523 ^ TYPE_HASH.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        private const int VAR_NOTVISITED = 0;

        private const int VAR_ONPATH = 1;

        private const int TYPE_HASH = -794552029;

        private static readonly BFSEntry CONST_NOTVISITED = new BFSEntry(VAR_NOTVISITED);

        private static readonly BFSEntry CONST_ONPATH = new BFSEntry(VAR_ONPATH);

        private readonly int variant;
    }
}
