/*
 * Holds a fixed array of named converters and looks them up by key, remembering the last match so
 * repeated lookups of the same key can skip the linear scan.
 */
using System;
namespace schema.schemaxml.intf
{

public class ConverterCol {
    /// <summary>
    /// Null when the collection is empty, which tryGet checks before touching last.
    /// </summary>
    private readonly Entry[] convsOrNull;
    private Entry last;

    private ConverterCol(Entry[] convs) {
        if (convs.Length == 0) {
            this.convsOrNull = null;
            this.last = null;
        } else {
            this.convsOrNull = convs;
            this.last = convs[0];
        }
    }
    
    private ConverterCol() {
        this.convsOrNull = null;
        this.last = null;
    }

    public static ConverterCol createEmpty() {
        return new ConverterCol();
    }

    public static ConverterCol create(Entry[] convs) {
        return new ConverterCol(convs);
    }

    public virtual schema.schemaxml.intf.Converter tryGet(String key) {
        if (convsOrNull==null) return null;
        // Reference comparison only: an equal but distinct string misses here and falls through to
        // the Equals scan.
        if (last.key == key) return last.converter;
        for (int i = 0; i < convsOrNull.Length; i++) {
            if (convsOrNull[i].key.Equals(key)) {
                last = convsOrNull[i];
                return last.converter;
            }
        }
        return null;
    }

    public class Entry {
        public readonly String key;
        public readonly Converter converter;

        public Entry(String key, Converter converter) {
            this.key = key;
            this.converter = converter;
        }
    }
}
}
