/*
 * Immutable pair of an integer idx and an SQL command string. create checks that the command is
 * non-null. The private constructor is reached only from create and the two setters, and each of
 * them checks its argument, so command is never null in any instance. The setters return a new
 * entry with one field replaced and leave the receiver unchanged. eq compares idx as a number and
 * command by string content. GetHashCode mixes both into a value cached after the first call.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLCommandEntry : ImmObject
    {
        /// <summary>
        /// Cached hash; 0 means not yet computed. Entries made by the setters start again at 0.
        /// </summary>
        private int hash;
        private readonly int idx;
        private readonly String command;
        private SQLCommandEntry(int idx, String command
            )
        {
            this.idx = idx;
            this.command = command;
        }
        public static SQLCommandEntry create(int idx, String command
            )
        {
            SchemaException.ensure(true);
            // GetHashCode hashes command without a null test, so it depends on this check.
            SchemaException.ensure(command != null);
            return new SQLCommandEntry(idx, command);
        }
        /// <summary>
        /// oznaka reda, naziv komande
        /// </summary>
        public virtual int getIdx()
        {
            return this.idx;
        }
        /// <summary>
        /// Sql komanda *
        /// </summary>
        public virtual String getCommand()
        {
            return this.command;
        }
        /// <summary>
        /// Accepts any int, including negatives; the receiver keeps its old idx.
        /// </summary>
        public virtual SQLCommandEntry setIdx(int idx)
        {
            SchemaException.ensure(true);
            return new SQLCommandEntry(idx, this.command);
        }
        public virtual SQLCommandEntry setCommand(String command)
        {
            // Keeps the same non-null rule as create, so a replaced command can't be null either.
            SchemaException.ensure(command != null);
            return new SQLCommandEntry(this.idx, command);
        }
        public override bool Equals(Object obj)
        {
            if (obj is SQLCommandEntry && this.eq((SQLCommandEntry)obj))
            {
                return true;
            }
            return false;
        }
        public virtual bool eq(SQLCommandEntry obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Both fields must match; idx is compared first.
            if (SQLCommandEntry.eqIdx(this, obj) &&
                SQLCommandEntry.eqCommand(this, obj))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private static bool eqIdx(SQLCommandEntry o1, SQLCommandEntry o2)
        {
            int a = o1.getIdx();
            int b = o2.getIdx();
            return ((a == b ? true : false));
        }
        private static bool eqCommand(SQLCommandEntry o1, SQLCommandEntry o2)
        {
            String a = o1.getCommand();
            String b = o2.getCommand();
            // Compares by content with String.Equals, so two separately built strings with the
            // same text make the entries equal. Differences in case or whitespace count.
            return ((a == null ? b == null : b != null && a.Equals(b) ? true : false));
        }
        public override String ToString()
        {
            // Builds text such as {idx=3, command=SELECT 1}.
            java.lang.StringBuffer t = new java.lang.StringBuffer();
            t.append("{");
            t.append("idx=");
            t.append(this.getIdx());
            t.append(", ");
            t.append("command=");
            t.append(this.getCommand());
            t.append("}");
            return t.ToString();
        }
        public override int GetHashCode()
        {
            const int TYPE_HASH = -450195275;
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field gets its own offset before the XOR, so the same raw number in idx and
                // in the command's hash doesn't cancel out.
                h ^= this.idx + 1227378541;
                // command is non-null in every instance, so this always hashes a real string.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.command) + -1453277189;
                // A result of 0 is stored as TYPE_HASH, so the zero test above keeps meaning "not
                // computed".
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Runs the runtime's clone step, then returns a shallow copy that shares the command
            // string and cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
