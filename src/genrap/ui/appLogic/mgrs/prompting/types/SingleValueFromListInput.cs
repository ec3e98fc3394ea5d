/*
 * Holds, as an immutable value, the state of choosing one entry from a static list: a flag for
 * setting a default, the selected index, the list itself and a flag for more data. Instances come
 * only from create, which checks that the list is not null. Each set method builds a new instance
 * with one field replaced and leaves the receiver unchanged. Equality compares all four fields,
 * and the hash is computed on first use and cached in the only mutable field.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable input state of a single value chosen from a list: the selected index, the values and
    /// whether more data can be fetched.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SingleValueFromListInput : ImmObject
    {
        private const int TYPE_HASH = 866882009;
        /// <summary>
        /// Cache for GetHashCode, where 0 means not yet computed. It starts at 0 in every new
        /// instance, including those the set methods return.
        /// </summary>
        private int hash;
        private readonly bool canSetDefaultVal;
        /// <summary>
        /// Index into values, stored as given; nothing here checks it against the list's size or
        /// against negative numbers.
        /// </summary>
        private readonly int selected;
        private readonly genrap.reportschema.document.StaticValueList values;
        private readonly bool hasMoreData;
        /// <summary>
        /// Private so that every instance passes through create or a set method. These pass either
        /// a checked list or the receiver's own, so values is never null afterwards.
        /// </summary>
        private SingleValueFromListInput(bool canSetDefaultVal, int selected, genrap.reportschema.document.StaticValueList values, bool hasMoreData)
        {
            this.hash = 0;
            this.canSetDefaultVal = canSetDefaultVal;
            this.selected = selected;
            this.values = values;
            this.hasMoreData = hasMoreData;
        }
        public static SingleValueFromListInput create(bool canSetDefaultVal, int selected, genrap.reportschema.document.StaticValueList values, bool hasMoreData)
        {
            {
                SchemaException.ensure(values != null);
            }
            ;
            return new SingleValueFromListInput(canSetDefaultVal, selected, values, hasMoreData);
        }
        public virtual bool getCanSetDefaultVal()
        {
            return canSetDefaultVal;
        }
        public virtual int getSelected()
        {
            return selected;
        }
        public virtual genrap.reportschema.document.StaticValueList getValues()
        {
            return values;
        }
        public virtual bool getHasMoreData()
        {
            return hasMoreData;
        }
        public virtual SingleValueFromListInput setCanSetDefaultVal(bool canSetDefaultVal)
        {
            return new SingleValueFromListInput(canSetDefaultVal, selected, values, hasMoreData);
        }
        public virtual SingleValueFromListInput setSelected(int selected)
        {
            return new SingleValueFromListInput(canSetDefaultVal, selected, values, hasMoreData);
        }
        /// <summary>
        /// Same null check as create, since GetHashCode on the new instance calls GetHashCode on
        /// this list.
        /// </summary>
        public virtual SingleValueFromListInput setValues(genrap.reportschema.document.StaticValueList values)
        {
            {
                SchemaException.ensure(values != null);
            }
            ;
            return new SingleValueFromListInput(canSetDefaultVal, selected, values, hasMoreData);
        }
        public virtual SingleValueFromListInput setHasMoreData(bool hasMoreData)
        {
            return new SingleValueFromListInput(canSetDefaultVal, selected, values, hasMoreData);
        }
        public override bool Equals(Object obj)
        {
            return obj is SingleValueFromListInput && this.eq((SingleValueFromListInput)obj);
        }
        public virtual bool eq(SingleValueFromListInput obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Compares field by field and stops at the first difference; the reference check above
            // skips this work for the same instance.
            return eqCanSetDefaultVal(this, obj) && eqSelected(this, obj) && eqValues(this, obj) && eqHasMoreData(this, obj);
        }
        private static bool eqCanSetDefaultVal(SingleValueFromListInput o1, SingleValueFromListInput o2)
        {
            return o1.getCanSetDefaultVal() == o2.getCanSetDefaultVal();
        }
        private static bool eqSelected(SingleValueFromListInput o1, SingleValueFromListInput o2)
        {
            return o1.getSelected() == o2.getSelected();
        }
        private static bool eqValues(SingleValueFromListInput o1, SingleValueFromListInput o2)
        {
            genrap.reportschema.document.StaticValueList v1 = o1.getValues();
            genrap.reportschema.document.StaticValueList v2 = o2.getValues();
            // Two null lists count as equal; otherwise StaticValueList.eq decides.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqHasMoreData(SingleValueFromListInput o1, SingleValueFromListInput o2)
        {
            return o1.getHasMoreData() == o2.getHasMoreData();
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("canSetDefaultVal=");
            v.append(this.getCanSetDefaultVal());
            v.append(", ");
            v.append("selected=");
            v.append(this.getSelected());
            v.append(", ");
            v.append("values=");
            v.append((Object)this.getValues());
            v.append(", ");
            v.append("hasMoreData=");
            v.append(this.getHasMoreData());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // Computed once; later calls return the cached value. Each field's term gets its own
            // offset before being XORed in.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= (this.canSetDefaultVal ? 1231 : 1237) + -1069069145;
                v ^= this.selected + 1398429456;
                v ^= this.values.GetHashCode() + 1317182167;
                v ^= (this.hasMoreData ? 1231 : 1237) + 1863775428;
                // A result of 0 would look like "not computed" and be redone on every call. So if
                // the four XORs cancel out to 0, the stored hash is TYPE_HASH instead.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Returns the shallow copy from Object.MemberwiseClone, which shares values with the
            // receiver and carries over the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
