/*
 * Bundles the text metrics, layout space and default tab size used during layout. Its fields are
 * readonly and every modifier returns a new LayDim built through setSpace or the constructor, so a
 * caller can keep an older LayDim as a snapshot while passing on a reduced or enlarged one.
 */
namespace genrap.geom.layout.typeset {
    using genrap.reportschema.@base;
    using genrap.geom.common;
    using genrap.geom.intf.cache.layout.types;

    public sealed class LayDim
    {
        private readonly TextMetrics tm;
        private readonly LaySpace space;
        private readonly Length defTabSize;

        public LayDim(TextMetrics tm, LaySpace space, Length defTabSize)
        {
            this.tm = tm;
            this.space = space;
            this.defTabSize = defTabSize;
        }

        public LaySpace getSpace()
        {
            return space;
        }


        public TextMetrics getTm()
        {
            return tm;
        }

        public long getW()
        {
            long result = space.getW();
            return result;
        }

        public long getH()
        {
            long result = space.getH();
            return result;
        }

        public Length getDefTabSize()
        {
            return defTabSize;
        }

        /// <summary>
        /// Shrinks the available height by l, e.g. height 1000 and l=300 give 700; the result is
        /// not checked against zero. Zero returns this unchanged; any other value also clears the
        /// empty-page flag.
        /// </summary>
        public LayDim decH(long l)
        {
            LayDim result;
            long dec;

            if (l == 0) {
                result = this;
            } else {
                dec = space.getH() - l;
                result = setSpace(space.setH(dec).setIsEmptyPage(false));
            }

            return result;
        }

        /// <summary>
        /// Grows the height like decH shrinks it; a nonzero amount also clears the empty-page flag.
        /// </summary>
        public LayDim incH(long l)
        {
            LayDim result;
            long inc;
            if (l == 0) {
                result = this;
            } else {
                inc = space.getH() + l;
                result = setSpace(space.setH(inc).setIsEmptyPage(false));
            }

            return result;
        }

        public LayDim setW(long width)
        {
            LayDim result;
            result = setSpace(space.setW(width));
            return result;
        }

        /// <summary>
        /// Unlike decH and incH, changing width or page size leaves the empty-page flag as it is.
        /// </summary>
        public LayDim setPageSize(long width, long height)
        {
            LayDim result;
            LaySpace newSpace;

            newSpace = space.setW(width).setH(height);
            result = setSpace(newSpace);
            return result;
        }

        private LayDim setSpace(LaySpace newSpace)
        {
            return new LayDim(tm, newSpace, defTabSize);
        }

        public LayDim setDefTabSize(Length defTabSize)
        {
            return new LayDim(tm, space, defTabSize);
        }

        public LayDim setEmptyPage()
        {
            LayDim result;
            result = setSpace(space.setIsEmptyPage(true));
            return result;
        }

        public bool isEmptyPage()
        {
            return space.getIsEmptyPage();
        }
    }
}
