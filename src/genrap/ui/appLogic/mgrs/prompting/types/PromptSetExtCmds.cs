/*
 * Holds an ordered sequence of PromptSetExtCmd values in an ObjectArray and never changes it in
 * place. Each add, put, insert, remove, move and concat wraps whatever the ObjectArray call
 * returns in a new PromptSetExtCmds. add, put and insert refuse null elements, and concat goes
 * through add, so it refuses them too. EMPTY is the shared starting value. The nested AccST starts
 * from EMPTY, appends through post and hands its result out once through getResult. AccIntfFunc is
 * the single post callback that AccST implements.
 */
using System;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    public class PromptSetExtCmds : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance, assigned in the static constructor; AccST starts from it.
        /// </summary>
        public static readonly PromptSetExtCmds EMPTY;
        /// <summary>
        /// Backing storage; it is readonly, so every change has to produce a new wrapper.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private PromptSetExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        public PromptSetExtCmds()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Equality is delegated to the ObjectArray, so two lists match exactly when their backing
        /// arrays compare equal.
        /// </summary>
        public virtual bool eq(PromptSetExtCmds obj)
        {
            return arr.Equals(obj.arr);
        }
        /// <summary>
        /// The is test is false for null and for other types, so eq is reached only with a
        /// PromptSetExtCmds.
        /// </summary>
        public override bool Equals(object obj)
        {
            int genrap_temp_and3 = 0;
            if (obj is PromptSetExtCmds)
            {
                if (eq((PromptSetExtCmds)obj))
                {
                    genrap_temp_and3 = 1;
                }
            }
            return genrap_temp_and3 != 0;
        }
        public virtual int size()
        {
            return arr.size();
        }
        /// <summary>
        /// A null element fails SchemaException.ensure before the array is touched, so no element
        /// added through add, put or insert is null.
        /// </summary>
        public virtual PromptSetExtCmds add(PromptSetExtCmd elem)
        {
            int genrap_temp_cond4;
            if (elem == null)
            {
                genrap_temp_cond4 = 0;
            }
            else
            {
                genrap_temp_cond4 = 1;
            }
            SchemaException.ensure(genrap_temp_cond4 != 0);
            return new PromptSetExtCmds(arr.add(elem));
        }
        public virtual PromptSetExtCmds put(int i, PromptSetExtCmd elem)
        {
            int genrap_temp_cond5;
            if (elem == null)
            {
                genrap_temp_cond5 = 0;
            }
            else
            {
                genrap_temp_cond5 = 1;
            }
            SchemaException.ensure(genrap_temp_cond5 != 0);
            return new PromptSetExtCmds(arr.put(i, elem));
        }
        public virtual PromptSetExtCmds insert(int pos, PromptSetExtCmd elem)
        {
            int genrap_temp_cond6;
            if (elem == null)
            {
                genrap_temp_cond6 = 0;
            }
            else
            {
                genrap_temp_cond6 = 1;
            }
            SchemaException.ensure(genrap_temp_cond6 != 0);
            return new PromptSetExtCmds(arr.insert(pos, elem));
        }
        public virtual PromptSetExtCmds remove(int index)
        {
            return new PromptSetExtCmds(arr.remove(index));
        }
        public virtual PromptSetExtCmds move(int oldpos, int newpos)
        {
            return new PromptSetExtCmds(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends each element of obj in index order onto this, one add at a time: [a, b]
        /// concatenated with [c] gives [a, b, c], and an empty obj returns this itself.
        /// </summary>
        public virtual PromptSetExtCmds concat(PromptSetExtCmds obj)
        {
            PromptSetExtCmds res = this;
            for (int idx = 0; idx < obj.size(); idx++)
            {
                res = res.add(obj.get(idx));
            }
            return res;
        }
        public virtual PromptSetExtCmd get(int ix)
        {
            return (PromptSetExtCmd)arr.get(ix);
        }
        public virtual int find(PromptSetExtCmd elem)
        {
            return arr.find(elem);
        }
        public override string ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("[");
            for (int idx = 0; idx < size(); idx++)
            {
                res.append((object)get(idx));
                // The separator goes only between items, so two items give "[a, b]" and an empty
                // list gives "[]".
                if (idx < (size() - 1))
                {
                    res.append(", ");
                }
            }
            res.append("]");
            return res.ToString();
        }
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            object tempRetVal190 = null;
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            tempRetVal190 = base.MemberwiseClone();
            return tempRetVal190;
        }
        /// <summary>
        /// Runs before the type is first used, so EMPTY is set before any AccST is constructed.
        /// </summary>
        static PromptSetExtCmds()
        {
            EMPTY = new PromptSetExtCmds();
        }
        /// <summary>
        /// Single-use accumulator. post appends onto the current list, and getResult returns that
        /// list and clears the field to null, after which both post and getResult fail Err.ensure.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetExtCmds+AccIntfFunc;")]
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class AccST : genrap.ui.appLogic.mgrs.prompting.types.PromptSetExtCmds.AccIntfFunc
        {
            private PromptSetExtCmds resOrNull;
            public virtual PromptSetExtCmds getResult()
            {
                PromptSetExtCmds res = resOrNull;
                // Clearing before the check means a second getResult, or any later post, hits the
                // null check and fails.
                resOrNull = null;
                int genrap_temp_cond7;
                if (res == null)
                {
                    genrap_temp_cond7 = 0;
                }
                else
                {
                    genrap_temp_cond7 = 1;
                }
                ocean.common.Err.ensure(genrap_temp_cond7 != 0);
                return res;
            }
            public virtual void post(PromptSetExtCmd cmd)
            {
                PromptSetExtCmds res = resOrNull;
                int genrap_temp_cond8;
                if (res == null)
                {
                    genrap_temp_cond8 = 0;
                }
                else
                {
                    genrap_temp_cond8 = 1;
                }
                ocean.common.Err.ensure(genrap_temp_cond8 != 0);
                // add keeps its own null-element check, so a null cmd fails here as well.
                res = res.add(cmd);
                resOrNull = res;
            }
            public AccST()
            {
                resOrNull = genrap.ui.appLogic.mgrs.prompting.types.PromptSetExtCmds.EMPTY;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                object tempRetVal191 = null;
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                tempRetVal191 = base.MemberwiseClone();
                return tempRetVal191;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                string tempRetVal192 = null;
                tempRetVal192 = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                return tempRetVal192;
            }
        }
        /// <summary>
        /// The callback shape through which AccST receives commands one at a time.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterface()]
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        public interface AccIntfFunc
        {
            void post(genrap.ui.appLogic.mgrs.prompting.types.PromptSetExtCmd cmd);
        }
    }
}
