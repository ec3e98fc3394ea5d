/*
 * Wraps a runtime ObjectArray of ActionNonAvailableCondition values as an immutable list. Each
 * add, put, insert, remove and move hands the array operation's result to a new wrapper and leaves
 * this one untouched. Writes refuse null elements, so get can cast without a null case. Index
 * checks, equality, hashing and search are delegated to the array, while concat and ToString are
 * built from size and get.
 */
namespace genrap.config.ui.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    using schema.runtime.@internal.datatypes;

    /// <summary>
    /// Immutable ordered list of the conditions under which an action is not available.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActionNonAvailableConditions : ImmObject
    {
        /// <summary>
        /// Wraps the same zero-length array as the public constructor, so the two compare equal.
        /// </summary>
        public static readonly ActionNonAvailableConditions EMPTY = new ActionNonAvailableConditions(ObjectArray.ZERO);

        private readonly ObjectArray arr;

        private ActionNonAvailableConditions(ObjectArray arr)
        {
            this.arr = arr;
        }

        public ActionNonAvailableConditions()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Reads obj.arr directly, so a null argument throws instead of returning false; Equals
        /// screens null out through its type test.
        /// </summary>
        public virtual bool eq(ActionNonAvailableConditions obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is ActionNonAvailableConditions && this.eq((ActionNonAvailableConditions)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual ActionNonAvailableConditions add(ActionNonAvailableCondition elem)
        {
            SchemaException.ensure(elem != null);
            // Rejects a null condition before the array is touched. The returned list is a new
            // wrapper, and this one keeps its previous contents.
            return new ActionNonAvailableConditions(this.arr.add(elem));
        }

        public virtual ActionNonAvailableConditions put(int i, ActionNonAvailableCondition elem)
        {
            SchemaException.ensure(elem != null);
            return new ActionNonAvailableConditions(this.arr.put(i, elem));
        }

        public virtual ActionNonAvailableConditions insert(int pos, ActionNonAvailableCondition elem)
        {
            SchemaException.ensure(elem != null);
            return new ActionNonAvailableConditions(this.arr.insert(pos, elem));
        }

        public virtual ActionNonAvailableConditions remove(int index)
        {
            return new ActionNonAvailableConditions(this.arr.remove(index));
        }

        public virtual ActionNonAvailableConditions move(int oldpos, int newpos)
        {
            return new ActionNonAvailableConditions(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's items in order through add, creating one intermediate list per element.
        /// Joining a 2-item list with a 3-item list makes 3 new wrappers and yields 5 items. An
        /// empty obj returns this itself.
        /// </summary>
        public virtual ActionNonAvailableConditions concat(ActionNonAvailableConditions obj)
        {
            ActionNonAvailableConditions result = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual ActionNonAvailableCondition get(int ix)
        {
            return (ActionNonAvailableCondition)this.arr.get(ix);
        }

        public virtual int find(ActionNonAvailableCondition elem)
        {
            return this.arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); ++i)
            {
                sb.append((Object)this.get(i));
                // The separator goes between items only, giving [a, b] for two items and [] for
                // none.
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
