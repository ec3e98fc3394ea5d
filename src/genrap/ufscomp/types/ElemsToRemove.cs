/*
 * Groups eight collections of items to remove into one record whose fields are readonly:
 * parameters, user queries, filter entities, entities, user-defined relations, entity attribute
 * expressions, functions and folders. create checks that each argument is non-null and then calls
 * the private constructor. Each setX checks its own argument and returns a new record with that
 * one field replaced, leaving the receiver unchanged. Equality delegates field by field to each
 * collection's eq through eight static helpers. The hash combines each field hash with a fixed
 * offset and is cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufscomp.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ElemsToRemove : ImmObject
    {
        /// <summary>
        /// Every argument must be non-null. The checks run in parameter order, so the first null
        /// argument fails through SchemaException.ensure. Nothing here checks whether a collection
        /// is empty.
        /// </summary>
        public static ElemsToRemove create(ParamsToRemove @params, StringArray userQueries, StringArray filterEnts, StringArray ents, StringArray userDefRels, EntityAttrRefs ufsExprs, StringArray funs, UFFolderArray folders)
        {
            SchemaException.ensure(@params != null);
            SchemaException.ensure(userQueries != null);
            SchemaException.ensure(filterEnts != null);
            SchemaException.ensure(ents != null);
            SchemaException.ensure(userDefRels != null);
            SchemaException.ensure(ufsExprs != null);
            SchemaException.ensure(funs != null);
            SchemaException.ensure(folders != null);
            return new ElemsToRemove(@params, userQueries, filterEnts, ents, userDefRels, ufsExprs, funs, folders);
        }

        /// <summary>
        /// Stores the references exactly as given, so the record holds the same collection objects
        /// the caller passed in.
        /// </summary>
        private ElemsToRemove(ParamsToRemove @params, StringArray userQueries, StringArray filterEnts, StringArray ents, StringArray userDefRels, EntityAttrRefs ufsExprs, StringArray funs, UFFolderArray folders)
        {
            hash = 0;
            this.@params = @params;
            this.userQueries = userQueries;
            this.filterEnts = filterEnts;
            this.ents = ents;
            this.userDefRels = userDefRels;
            this.ufsExprs = ufsExprs;
            this.funs = funs;
            this.folders = folders;
        }

        /// <summary>
        /// Getters return the stored references directly. All eight are non-null, because every
        /// construction path checks them.
        /// </summary>
        public virtual ParamsToRemove getParams()
        {
            return @params;
        }

        public virtual StringArray getUserQueries()
        {
            return userQueries;
        }

        public virtual StringArray getFilterEnts()
        {
            return filterEnts;
        }

        public virtual StringArray getEnts()
        {
            return ents;
        }

        public virtual StringArray getUserDefRels()
        {
            return userDefRels;
        }

        public virtual EntityAttrRefs getUfsExprs()
        {
            return ufsExprs;
        }

        public virtual StringArray getFuns()
        {
            return funs;
        }

        public virtual UFFolderArray getFolders()
        {
            return folders;
        }

        /// <summary>
        /// Works as a copy-with update: the result reuses the other seven field references from
        /// this record, and this record is left as it was. The remaining setters follow the same
        /// pattern for their own field.
        /// </summary>
        public virtual ElemsToRemove setParams(ParamsToRemove @params)
        {
            SchemaException.ensure(@params != null);
            return new ElemsToRemove(@params, userQueries, filterEnts, ents, userDefRels, ufsExprs, funs, folders);

        }

        public virtual ElemsToRemove setUserQueries(StringArray userQueries)
        {
            SchemaException.ensure(userQueries != null);
            return new ElemsToRemove(@params, userQueries, filterEnts, ents, userDefRels, ufsExprs, funs, folders);
        }

        public virtual ElemsToRemove setFilterEnts(StringArray filterEnts)
        {
            SchemaException.ensure(filterEnts != null);
            return new ElemsToRemove(@params, userQueries, filterEnts, ents, userDefRels, ufsExprs, funs, folders);
        }

        public virtual ElemsToRemove setEnts(StringArray ents)
        {
            SchemaException.ensure(ents != null);
            return new ElemsToRemove(@params, userQueries, filterEnts, ents, userDefRels, ufsExprs, funs, folders);
        }

        public virtual ElemsToRemove setUserDefRels(StringArray userDefRels)
        {
            SchemaException.ensure(userDefRels != null);
            return new ElemsToRemove(@params, userQueries, filterEnts, ents, userDefRels, ufsExprs, funs, folders);
        }

        public virtual ElemsToRemove setUfsExprs(EntityAttrRefs ufsExprs)
        {
            SchemaException.ensure(ufsExprs != null);
            return new ElemsToRemove(@params, userQueries, filterEnts, ents, userDefRels, ufsExprs, funs, folders);

        }

        public virtual ElemsToRemove setFuns(StringArray funs)
        {
            SchemaException.ensure(funs != null);
            return new ElemsToRemove(@params, userQueries, filterEnts, ents, userDefRels, ufsExprs, funs, folders);
        }

        public virtual ElemsToRemove setFolders(UFFolderArray folders)
        {
            SchemaException.ensure(folders != null);
            return new ElemsToRemove(@params, userQueries, filterEnts, ents, userDefRels, ufsExprs, funs, folders);
        }

        public override bool Equals(object obj)
        {
            // Anything that is not an ElemsToRemove, including null, returns false before eq runs.
            return obj is ElemsToRemove && eq((ElemsToRemove)obj);

        }


        /// <summary>
        /// Returns early on reference identity. It then compares fields in declaration order, and
        /// the &amp;&amp; chain stops at the first field that differs.
        /// </summary>
        public virtual bool eq(ElemsToRemove obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((ElemsToRemove)this) == obj)
            {
                return true;
            }
            if (eqParams(this, obj) && eqUserQueries(this, obj) && eqFilterEnts(this, obj) && eqEnts(this, obj) && eqUserDefRels(this, obj) && eqUfsExprs(this, obj) && eqFuns(this, obj) && eqFolders(this, obj))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Treats two nulls as equal and a single null as unequal before calling the collection's
        /// own eq. Because create and the setters reject nulls, both sides are non-null in practice
        /// and the result is v1.eq(v2).
        /// </summary>
        private static bool eqParams(ElemsToRemove o1, ElemsToRemove o2)
        {
            ParamsToRemove v1 = o1.getParams();
            ParamsToRemove v2 = o2.getParams();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if ((v2 == null) || (!v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the same null handling as eqParams, applied to the userQueries arrays. The other
        /// helpers differ only in which getter they read.
        /// </summary>
        private static bool eqUserQueries(ElemsToRemove o1, ElemsToRemove o2)
        {
            StringArray v1 = o1.getUserQueries();
            StringArray v2 = o2.getUserQueries();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if ((v2 == null) || (!v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqFilterEnts(ElemsToRemove o1, ElemsToRemove o2)
        {
            StringArray v1 = o1.getFilterEnts();
            StringArray v2 = o2.getFilterEnts();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if ((v2 == null) || (!v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqEnts(ElemsToRemove o1, ElemsToRemove o2)
        {
            StringArray v1 = o1.getEnts();
            StringArray v2 = o2.getEnts();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if ((v2 == null) || (!v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqUserDefRels(ElemsToRemove o1, ElemsToRemove o2)
        {
            StringArray v1 = o1.getUserDefRels();
            StringArray v2 = o2.getUserDefRels();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if ((v2 == null) || (!v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares through EntityAttrRefs.eq, the only field of that type in the record.
        /// </summary>
        private static bool eqUfsExprs(ElemsToRemove o1, ElemsToRemove o2)
        {
            EntityAttrRefs v1 = o1.getUfsExprs();
            EntityAttrRefs v2 = o2.getUfsExprs();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if ((v2 == null) || (!v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqFuns(ElemsToRemove o1, ElemsToRemove o2)
        {
            StringArray v1 = o1.getFuns();
            StringArray v2 = o2.getFuns();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if ((v2 == null) || (!v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqFolders(ElemsToRemove o1, ElemsToRemove o2)
        {
            UFFolderArray v1 = o1.getFolders();
            UFFolderArray v2 = o2.getFolders();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if ((v2 == null) || (!v1.eq(v2)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Lists the fields in declaration order, each rendered by its own text form, giving
        /// {params=..., userQueries=..., filterEnts=..., ents=..., userDefRels=..., ufsExprs=...,
        /// funs=..., folders=...}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("params=");
            b.append(getParams());
            b.append(", ");
            b.append("userQueries=");
            b.append(getUserQueries());
            b.append(", ");
            b.append("filterEnts=");
            b.append(getFilterEnts());
            b.append(", ");
            b.append("ents=");
            b.append(getEnts());
            b.append(", ");
            b.append("userDefRels=");
            b.append(getUserDefRels());
            b.append(", ");
            b.append("ufsExprs=");
            b.append(getUfsExprs());
            b.append(", ");
            b.append("funs=");
            b.append(getFuns());
            b.append(", ");
            b.append("folders=");
            b.append(getFolders());
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// The hash is computed once and cached, with zero as the unset marker. Each field hash is
        /// shifted by its own fixed offset before the XOR, so two fields with the same hash, such
        /// as equal userQueries and ents arrays, do not cancel each other out as a plain XOR would.
        /// Every field is non-null by construction, so each GetHashCode call here has a receiver. A
        /// combined value of zero is stored as TYPE_HASH, which keeps the cache non-zero so later
        /// calls skip the work.
        /// </summary>
        public override int GetHashCode()
        {

            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= @params.GetHashCode() + 1975075542;
                result ^= userQueries.GetHashCode() + (-150421045);
                result ^= filterEnts.GetHashCode() + 647002576;
                result ^= ents.GetHashCode() + (-606080456);
                result ^= userDefRels.GetHashCode() + 738833156;
                result ^= ufsExprs.GetHashCode() + (-58181748);
                result ^= funs.GetHashCode() + (-606044124);
                result ^= folders.GetHashCode() + 1208046197;
                hash = (result != 0) ? result : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Filled by GetHashCode on its first call; it is the only field that changes after
        /// construction.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 2078695843;
        private readonly ParamsToRemove @params;
        private readonly StringArray userQueries;
        private readonly StringArray filterEnts;
        private readonly StringArray ents;
        private readonly StringArray userDefRels;
        private readonly EntityAttrRefs ufsExprs;
        private readonly StringArray funs;
        private readonly UFFolderArray folders;


        /// <summary>
        /// Returns the shallow copy made by the base MemberwiseClone, so the copy shares all eight
        /// collection references and any hash already cached.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return (base.MemberwiseClone());
        }
    }
}
