/*
 * Converts tree-shaped data and its limits from the newer datatypes into the older ones. A tree
 * maps each key to a field value, or to array limits. Arrays hold further trees, so the overloads
 * recurse through the whole structure. Each collection is rebuilt by starting from the old type's
 * EMPTY value and keeping whatever put or add returns.
 */
using NewData = genrap.fileformat.types.datatypes;
using OldData = genrap.fileformatold.types.datatypes;
using ocean.common;

namespace genrap.fileformatold.mapper.helpers
{
    public class MapperData
    {
        public static OldData.TreeDataLimits tryMap(NewData.TreeDataLimits limitsOrNull)
        {
            return (limitsOrNull == null) ? null : map(limitsOrNull);
        }

        public static OldData.TreeDataLimits map(NewData.TreeDataLimits limits)
        {
            // Because it starts from EMPTY, a tree with no entries maps to EMPTY. Each entry is
            // passed to Err.errN before its key and value are read.
            OldData.TreeDataLimits section = OldData.TreeDataLimits.EMPTY;
            foreach (NewData.TreeDataLimits.Entry entry in limits.getAll())
            {
                Err.errN(entry);
                section = section.put(entry.key, map(entry.value));
            }
            return section;
        }

        public static OldData.TreeData map(NewData.TreeData data)
        {
            OldData.TreeData section = OldData.TreeData.EMPTY;
            foreach (NewData.TreeData.Entry entry in data.getAll())
            {
                Err.errN(entry);
                section = section.put(entry.key, map(entry.value));
            }
            return section;
        }

        private static OldData.ArrDataLimits map(NewData.ArrDataLimits value)
        {
            // The more-data flag is copied. The child trees are mapped one by one through the
            // array overload, which calls back into the tree-limits map.
            return OldData.ArrDataLimits.create(value.getMoreData(), map(value.getChildren()));
        }

        private static OldData.TreeDataLimitsArray map(NewData.TreeDataLimitsArray children)
        {
            OldData.TreeDataLimitsArray s = OldData.TreeDataLimitsArray.EMPTY;
            for (int i = 0; i < children.size(); i++)
            {
                s = s.add(map(children.get(i)));
            }
            return s;
        }

        private static OldData.FieldData map(NewData.FieldData value)
        {
            OldData.FieldData t;
            // Scalars are passed unchanged, idents and arrays are rebuilt recursively, and null
            // and error carry no data. Anything else ends in throwing what Err.errM returns.
            if (value.isScalar())
                t = OldData.FieldData.createScalar(value.asScalar());
            else if (value.isIdent())
                t = OldData.FieldData.createIdent(map(value.asIdent()));
            else if (value.isArr())
                t = OldData.FieldData.createArr(map(value.asArr()));
            else if (value.isNull())
                t = OldData.FieldData.createNull();
            else if (value.isError())
                t = OldData.FieldData.createError();
            else if (value.isUnknownVariant())
                throw Err.errM(value);
            else
                throw Err.errM(value);

            return t;
        }

        private static OldData.DataValueArray map(NewData.DataValueArray array)
        {
            OldData.DataValueArray s = OldData.DataValueArray.EMPTY;
            for (int i = 0; i < array.size(); i++)
            {
                // Elements are added as they are, without conversion, in index order.
                s = s.add(array.get(i));
            }
            return s;
        }

        private static OldData.ArrData map(NewData.ArrData data)
        {
            OldData.ArrData s = OldData.ArrData.EMPTY;
            for (int i = 0; i < data.size(); i++)
            {
                s = s.add(map(data.get(i)));
            }
            return s;
        }
    }
}
