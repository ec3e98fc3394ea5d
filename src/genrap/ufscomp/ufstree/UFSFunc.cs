/*
 * Small predicates over schema types. isUnknown sorts a return type into known or unknown and
 * treats any other kind as an error. The three hasUFName overloads report whether a field, entity
 * or link node carries a UFN name.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.ufscomp.types;
using genrap.odl.intf.types.erschema;
using ocean.common;

namespace genrap.ufscomp.ufstree
{
    /// <summary>
    /// This class has been created to containt static methods which previously were
    /// part of a stateless bean.
    /// </summary>
    public class UFSFunc
    {
        public static bool isUnknown(genrap.odl.intf.types.erschema.ReturnType returnType)
        {
            bool result;
            // Simple and table return types count as known. Only the unknown kind gives true, and
            // any further kind raises Err.errM instead of returning false.
            if (returnType.isSimple() || returnType.isTable())
            {
                result = false;
            }
            else if (returnType.isUnknown())
            {
                result = true;
            }
            else
            {
                throw Err.errM(returnType);
            }

            return result;
        }

        public static bool hasUFName(UFTFieldNd fieldNd)
        {
            // A node has a UFN name exactly when tryGetUfnName returns non-null. The entity and
            // link overloads below apply the same test to their own node types.
            bool result = fieldNd.tryGetUfnName() != null;

            return result;
        }

        public static bool hasUFName(genrap.ufscomp.types.UFTEntityNd entity)
        {
            bool result = entity.tryGetUfnName() != null;

            return result;
        }

        public static bool hasUFName(genrap.ufscomp.types.UFTLinkNd link)
        {
            bool result = link.tryGetUfnName() != null;

            return result;
        }

        public new virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        override
        public System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

    } // UFSFunc
} // namespace genrap.ufscomp.ufstree
