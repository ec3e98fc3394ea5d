/*
 * Maps qualified names to list positions through three levels: schema, then name, then either a
 * direct position for names without a package or one position per package. putEntry rebuilds each
 * level it touches and returns the resulting index. hasQName and tryGetEntry walk the same levels.
 */
using genrap.odl_sql.metadata.types;

namespace genrap.odl_sql.metadata.util
{
    public class QNameUtils
    {
        /// <summary>
        /// Putting the same qualified name again overwrites its position. Packaged and unpackaged
        /// entries for the same schema and name coexist in one name entry.
        /// </summary>
        public static QNameIndex putEntry(QNameIndex index, ISQName qname, int i)
        {
            SchemaIndexEntry sch = index.tryGet(qname.getSchema());
            if (sch == null)
            {
                sch = SchemaIndexEntry.create(qname.getSchema(), NameIndex.EMPTY);
            }
            NameIndex nam = sch.getName();
            NameIndexEntry nie = nam.tryGet(qname.getName());
            if (nie == null)
            {
                nie = NameIndexEntry.create(qname.getName(), null, PackageIndex.EMPTY);
            }
            string packageNameOrNull = qname.tryGetPackageName();
            if (packageNameOrNull == null)
            {
                nie = nie.setIdxVal(new java.lang.Integer(i));
            }
            else
            {
                PackageIndex pi = nie.getPackageVal();
                pi = pi.put(PackageIndexEntry.create(packageNameOrNull, i));
                nie = nie.setPackageVal(pi);
            }
                

            nam = nam.put(nie);
            sch = sch.setName(nam);
            QNameIndex newIndex = index.put(sch);

            return newIndex;
        }

        public static bool hasQName(QNameIndex index, ISQName qname)
        {
            SchemaIndexEntry sch = index.tryGet(qname.getSchema());
            if (sch == null)
            {
                return false;
            }
            NameIndexEntry ne = sch.getName().tryGet(qname.getName());
            if (ne == null)
            {
                return false;
            }
            string packageNameOrNull = qname.tryGetPackageName();
            if (packageNameOrNull == null)
            {
                // An unpackaged lookup succeeds only if a direct position was stored. After
                // putting only pkg.f, a lookup of plain f is false because its direct value is
                // still null.
                return ne.tryGetIdxVal() != null;
            }
            else
            {
                return ne.getPackageVal().hasKey(packageNameOrNull);
            }
        }

        /// <summary>
        /// Returns -1 when the name is missing. A stored position of -1, as in MetadataUtil's
        /// invalid sets, looks the same, which is why those sets are read only with hasQName.
        /// </summary>
        public static int tryGetEntry(QNameIndex index, ISQName qname)
        {
            SchemaIndexEntry sch = index.tryGet(qname.getSchema());
            if (sch == null)
            {
                return -1;
            }

            NameIndexEntry ni = sch.getName().tryGet(qname.getName());
            if (ni == null)
            {
                return -1;
            }

            string packageNameOrNull = qname.tryGetPackageName();
            java.lang.Integer ix = tryGetIntVal(ni, packageNameOrNull);
            if (ix == null)
            {
                return -1;
            }

            return ix.intValue();
        }

        private static java.lang.Integer tryGetIntVal(NameIndexEntry nameIdx, string packageNameOrNull)
        {
            if (packageNameOrNull == null)
            {
                return nameIdx.tryGetIdxVal();
            }

            PackageIndexEntry pi = nameIdx.getPackageVal().tryGet(packageNameOrNull);
            if (pi == null)
            {
                return null;
            }

            return new java.lang.Integer(pi.getIdxVal());
        }

    }
}
