/*
 * Defines an immutable two-case command value and an immutable list of such commands. Case 0
 * (close dialog) carries no payload and is one shared instance. Case 1 (create result) wraps a
 * non-null UFSFilterConfigurationState. Callers test the case with the is methods and then read
 * the payload with asCreateResultExtCmd, which checks the case first. The list returns a new
 * instance from every change, and AccST collects posted commands into such a list until getResult
 * hands the list over.
 */
using System;

using System.Text;

using schema;
using schema.runtime.@internal;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using ocean;
using ocean.common;

using genrap;

using genrap.ui.appLogic.ufscomp.types;

namespace genrap.ui.appLogic.ufscomp.types
{
    public class UFSFilterConfigurationExtCmd : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 219972501;
        /// <summary>
        /// Cached hash code where 0 means not yet computed, which is why GetHashCode never stores
        /// 0.
        /// </summary>
        private int hash = 0;

        /// <summary>
        /// Shared payload-free instance, so every close-dialog command is the same object and eq
        /// returns early on reference equality.
        /// </summary>
        private static readonly UFSFilterConfigurationExtCmd CONST_CLOSEDIALOGEXTCMD = new UFSFilterConfigurationExtCmd(0);

        /// <summary>
        /// 0 means close dialog and 1 means create result; these are the only values the factories
        /// here use.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        private UFSFilterConfigurationExtCmd(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        private UFSFilterConfigurationExtCmd(int variant, Object value)
        {
            // A non-null payload is required, so a null value occurs only with the payload-free
            // constructor.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static UFSFilterConfigurationExtCmd createCloseDialogExtCmd()
        {
            return UFSFilterConfigurationExtCmd.CONST_CLOSEDIALOGEXTCMD;
        }

        public static UFSFilterConfigurationExtCmd createCreateResultExtCmd(UFSFilterConfigurationState value)
        {
            return new UFSFilterConfigurationExtCmd(1, (Object)value);
        }

        /// <summary>
        /// Builds the state from the individual flags and the name selection, then wraps it as a
        /// create-result command.
        /// </summary>
        public static UFSFilterConfigurationExtCmd mkCreateResultExtCmd(bool caseSensitive, bool filterEnts, bool filterAttrs, bool filterRels, bool filterFuncs, SearchNamesSelection searchNames, bool allowedFilteringBySchema, bool prefixMode)
        {
            return UFSFilterConfigurationExtCmd.createCreateResultExtCmd(UFSFilterConfigurationState.create(caseSensitive, filterEnts, filterAttrs, filterRels, filterFuncs, searchNames, allowedFilteringBySchema, prefixMode));
        }


        public virtual bool isCloseDialogExtCmd()
        {
            return variant == 0;
        }

        public virtual bool isCreateResultExtCmd()
        {
            return variant == 1;
        }

        public virtual UFSFilterConfigurationState asCreateResultExtCmd()
        {
// Reading the payload of a close-dialog command fails this check rather than returning null.
SchemaException.ensure(isCreateResultExtCmd());
            return (UFSFilterConfigurationState)value;
        }

        /// <summary>
        /// Does nothing for either known case; only a variant other than 0 or 1 reaches Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isCloseDialogExtCmd())
            {
            }
            else
            {
                if (isCreateResultExtCmd())
                {
                    return;
                }
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isCloseDialogExtCmd())
            {
            }
            else
            {
                if (isCreateResultExtCmd())
                {
                    // Called only for its variant check; the returned state is discarded.
                    asCreateResultExtCmd();
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        public override String ToString()
        {
            if (isCloseDialogExtCmd())
            {
                return "closeDialogExtCmd";
            }
            if (isCreateResultExtCmd())
            {
                return "createResultExtCmd(" + asCreateResultExtCmd() + ")";
            }
            throw SchemaException.err();
        }
    
        public virtual bool eq(UFSFilterConfigurationExtCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object)(this) == (Object)(obj))
            {
                return true;
            }
            if (variant == obj.variant)
            {
                if (value == null)
                {
                    return obj.value == null;
                }
                // Payloads are compared with their own Equals, so two create-result commands are
                // equal when their states are equal even if they are distinct objects.
                return obj.value != null && value.Equals(obj.value);
            }
            return false;
        }

        public override bool Equals(Object obj)
        {
            return obj is UFSFilterConfigurationExtCmd && eq((UFSFilterConfigurationExtCmd)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // For variant 0 this gives 0*(0-79)+1601 = 1601, which is then XORed with
                // TYPE_HASH because there is no payload. For variant 1 it gives 1*(1-79)+1601 =
                // 1523, which is then XORed with the payload hash.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    h ^= value is String ? stringHash((String)value) : value.GetHashCode();
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH so that the cache field is not left
                // looking unset and recomputed on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        private static int stringHash(String s)
        {
            int h = 0;
            for (int i = 0; i < s.Length; i++)
            {
                // Polynomial hash with multiplier 31 that wraps on overflow; for example "ab"
                // gives 31*97+98 = 3105.
                h = unchecked(31 * h + s[i]);
            }
            return h;
        }

        /// <summary>
        /// Returns a shallow copy, so the copy shares the payload reference and the cached hash.
        /// </summary>
        public virtual new Object MemberwiseClone() 
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    public class UFSFilterConfigurationExtCmds : schema.runtime.datatypes.ImmObject
    {


        /// <summary>
        /// Shared empty list that AccST starts from.
        /// </summary>
        public static readonly UFSFilterConfigurationExtCmds EMPTY = new UFSFilterConfigurationExtCmds();
        private readonly ObjectArray arr;

        private UFSFilterConfigurationExtCmds(ObjectArray arr)
        {
            this.arr = arr;
        }
        public UFSFilterConfigurationExtCmds() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(UFSFilterConfigurationExtCmds obj)
        {
            // Equality and hashing are both delegated to the wrapped ObjectArray.
            return arr.Equals(obj.arr);
        }
        public override bool Equals(Object obj)
        {
            return obj is UFSFilterConfigurationExtCmds && eq((UFSFilterConfigurationExtCmds)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Null elements are rejected; the receiver is left as is and a new list wraps the array
        /// returned by arr.add.
        /// </summary>
        public virtual UFSFilterConfigurationExtCmds add(UFSFilterConfigurationExtCmd elem)
        {
SchemaException.ensure(elem != null);
            return new UFSFilterConfigurationExtCmds(arr.add(elem));
        }

        public virtual UFSFilterConfigurationExtCmds put(int i, UFSFilterConfigurationExtCmd elem)
        {
SchemaException.ensure(elem != null);
            return new UFSFilterConfigurationExtCmds(arr.put(i, elem));
        }


        public virtual UFSFilterConfigurationExtCmds insert(int pos, UFSFilterConfigurationExtCmd elem)
        {
SchemaException.ensure(elem != null);
            return new UFSFilterConfigurationExtCmds(arr.insert(pos, elem));
        }


        public virtual UFSFilterConfigurationExtCmds remove(int index)
        {
            return new UFSFilterConfigurationExtCmds(arr.remove(index));
        }


        public virtual UFSFilterConfigurationExtCmds move(int oldpos, int newpos)
        {
            return new UFSFilterConfigurationExtCmds(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends each element of obj in order through add, building one intermediate list per
        /// element. For example, [a] concat [b, c] gives [a, b, c], and concatenating EMPTY returns
        /// this unchanged.
        /// </summary>
        public virtual UFSFilterConfigurationExtCmds concat(UFSFilterConfigurationExtCmds obj)
        {
            UFSFilterConfigurationExtCmds res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual UFSFilterConfigurationExtCmd get(int ix)
        {
            return (UFSFilterConfigurationExtCmd)arr.get(ix);
        }
        public virtual int find(UFSFilterConfigurationExtCmd elem)
        {
            return arr.find(elem);
        }

        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            // Produces a bracketed, comma-separated form such as "[closeDialogExtCmd,
            // createResultExtCmd(...)]", with no separator after the last element.
            for (int i = 0; i < size(); i++)
            {
                buf.Append(get(i));
                if (i < size() - 1)
                {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Sink that receives commands one at a time.
        /// </summary>
        public interface AccIntfFunc
        {
            void post(UFSFilterConfigurationExtCmd cmd);
        }

        public class AccST : UFSFilterConfigurationExtCmds.AccIntfFunc
        {
            /// <summary>
            /// Holds the list built so far; it becomes null once getResult has taken it.
            /// </summary>
            private UFSFilterConfigurationExtCmds resOrNull;
            public virtual UFSFilterConfigurationExtCmds getResult()
            {
                UFSFilterConfigurationExtCmds res = resOrNull;
                // The field is cleared before the check, so after one getResult both a second
                // getResult and any post fail their ensure check.
                resOrNull = null;
                Err.ensure(res != null);
                return res;
            }
            public virtual void post(UFSFilterConfigurationExtCmd cmd)
            {
                UFSFilterConfigurationExtCmds res = resOrNull;
                Err.ensure(res != null);
                // Because lists are immutable, each post replaces the held list with a longer one.
                res = res.add(cmd);
                resOrNull = res;
            }
            public AccST()
            {
                resOrNull = UFSFilterConfigurationExtCmds.EMPTY;
            }

            public virtual new Object MemberwiseClone() 
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            public override String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }



        public virtual new Object MemberwiseClone() 
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
