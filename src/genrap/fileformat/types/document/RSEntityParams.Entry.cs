/*
 * Key and value pair returned by getAll and tryGetEntry for one map entry.
 */
using System;
namespace genrap.fileformat.types.document
{

public partial class RSEntityParams
{
    public sealed class Entry
    {
        public readonly System.String key;

        public readonly RSEntityParam value;

        public Entry(System.String key, RSEntityParam value) : base() {
            this.key = key;
            this.value = value;
        }
    }
}
}
