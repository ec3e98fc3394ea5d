/*
 * Describes grouping settings as an immutable pair of an int group and a separator string. It is
 * passed as the grouping argument of the number and percent formats built in ExprFormatKind. Any
 * int is accepted for the group, while create and setGroupSep require a non-null separator.
 * Setters return new instances, and equality, ToString and the cached hash combine both fields.
 */
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.reportschema.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GroupFormat : ImmObject
    {
        private const int TYPE_HASH = 2050385718;
        /// <summary>
        /// Lazily computed hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// No range is enforced, so zero or negative values pass through create and setGroup
        /// unchanged.
        /// </summary>
        private readonly int group;
        private readonly String groupSep;
        
        private GroupFormat(int group, String groupSep)
        {
            hash = 0;
			
            this.group = group;
            this.groupSep = groupSep;
        }
        
        public static GroupFormat create(int group, String groupSep)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(groupSep != null);
            return new GroupFormat(group, groupSep);
        }
        
        public /*virtual*/ int getGroup()
        {
            return this.group;
        }
        
        public /*virtual*/ String getGroupSep()
        {
            return this.groupSep;
        }
        
        public /*virtual*/ GroupFormat setGroup(int group)
        {
            SchemaException.ensure(true);
            // Keeps the separator and replaces the group in a new instance.
            return new GroupFormat(group, this.groupSep);
        }
        
        public /*virtual*/ GroupFormat setGroupSep(String groupSep)
        {
            SchemaException.ensure(groupSep != null);
            return new GroupFormat(this.group, groupSep);
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is GroupFormat) && eq((GroupFormat)obj)) ? true : false;
        }

        public /*virtual*/ bool eq(GroupFormat obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object)this == (Object)obj)
            {
                return true;
            }
            // The int group is compared with == first, then the separator by string content.
            return (eqGroup(this, obj) && eqGroupSep(this, obj)) ? true : false;
        }

        private static bool eqGroup(GroupFormat o1, GroupFormat o2)
        {
            int e1 = o1.getGroup();
            int e2 = o2.getGroup();
            return ((e1 == e2)) ? true : false;
        }

        private static bool eqGroupSep(GroupFormat o1, GroupFormat o2)
        {
            String e1 = o1.getGroupSep();
            String e2 = o2.getGroupSep();
            return ((e1 == null) ? (e2 == null) : ((e2 == null) ? false : StringImpl.equals(e1, e2))) ? true : false;
        }
        
        public override String ToString()
        {
            StringBuffer result = new StringBuffer();
            
            result.append("{");
            result.append("group=");
            // The group is appended as a number, for example {group=3, groupSep=,}.
            result.append(getGroup());
            result.append(", ");
            result.append("groupSep=");
            result.append(getGroupSep());
            result.append("}");
            
            return result.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result1 = TYPE_HASH;
                // The group value itself is added to the offset. For example, group 3 contributes
                // 3 + -1606663377 = -1606663374 before the XOR.
                result1 ^= this.group + -1606663377;
                result1 ^= StringImpl.hashCode(this.groupSep) + -993034577;
                // Caches the result, with a zero swapped for TYPE_HASH.
                this.hash = (result1 == 0) ? TYPE_HASH : result1;
            }
            return this.hash;
        }

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public /*virtual*/ Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
