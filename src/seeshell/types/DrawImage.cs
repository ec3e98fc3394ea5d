/*
 * Holds an immutable command that places an Image at x, y with a visual height and width. create
 * and the five setters are the ways to construct one. Only image is checked for null; the four
 * integers accept any value, including negatives and zero. Each setter returns a copy with one
 * field replaced. eq compares the integers directly and the image through Image.eq, in declaration
 * order. GetHashCode caches an XOR of per-field terms.
 */
namespace seeshell.types
{
    using com.ms.vjsharp.cor;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawImage : ImmObject
    {
        
        /// <summary>
        /// Seeds the hash and replaces a computed 0.
        /// </summary>
        private const int TYPE_HASH = 2130204247;
        
        /// <summary>
        /// Hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// x and y have no range limit here.
        /// </summary>
        private readonly int x;
        
        private readonly int y;
        
        /// <summary>
        /// Height is stored before width, and the constructor and create take them in that order
        /// too.
        /// </summary>
        private readonly int visualHeight;
        
        private readonly int visualWidth;
        
        private readonly Image image;
        
        private DrawImage(int x, int y, int visualHeight, int visualWidth, Image image)
        {
			this.hash = 0;
            this.x = x;
            this.y = y;
            this.visualHeight = visualHeight;
            this.visualWidth = visualWidth;
            this.image = image;
        }
        
        /// <summary>
        /// The argument order is x, y, visualHeight, visualWidth, image. Swapping height and width
        /// still compiles, because both are int.
        /// </summary>
        public static DrawImage create(int x, int y, int visualHeight, int visualWidth, Image image)
        {
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            // Image must be non-null; eqImage and GetHashCode both depend on this.
            SchemaException.ensure((image != null));
            return new DrawImage(x, y, visualHeight, visualWidth, image);
        }
        
        public virtual int getX()
        {
            return this.x;
        }
        
        public virtual int getY()
        {
            return this.y;
        }
        
        public virtual int getVisualHeight()
        {
            return this.visualHeight;
        }
        
        public virtual int getVisualWidth()
        {
            return this.visualWidth;
        }
        
        public virtual Image getImage()
        {
            return this.image;
        }
        
        /// <summary>
        /// Returns a new instance; the receiver and its cached hash are untouched.
        /// </summary>
        public virtual DrawImage setX(int x)
        {
            SchemaException.ensure((true));
            return new DrawImage(x, this.y, this.visualHeight, this.visualWidth, this.image);
        }
        
        public virtual DrawImage setY(int y)
        {
            SchemaException.ensure((true));
            return new DrawImage(this.x, y, this.visualHeight, this.visualWidth, this.image);
        }
        
        public virtual DrawImage setVisualHeight(int visualHeight)
        {
            SchemaException.ensure((true));
            return new DrawImage(this.x, this.y, visualHeight, this.visualWidth, this.image);
        }
        
        public virtual DrawImage setVisualWidth(int visualWidth)
        {
            SchemaException.ensure((true));
            return new DrawImage(this.x, this.y, this.visualHeight, visualWidth, this.image);
        }
        
        public virtual DrawImage setImage(Image image)
        {
            // Keeps the non-null image rule for copies.
            SchemaException.ensure((image != null));
            return new DrawImage(this.x, this.y, this.visualHeight, this.visualWidth, image);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is DrawImage) 
                        && this.eq(((DrawImage)(obj))));
        }
        
        /// <summary>
        /// Returns false at the first differing field, checking x, y, height, width and then image.
        /// </summary>
        public virtual bool eq(DrawImage obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            if (!(DrawImage.eqX(this, obj)))
            {
                return false;
            }
            if (!(DrawImage.eqY(this, obj)))
            {
                return false;
            }
            if (!(DrawImage.eqVisualHeight(this, obj)))
            {
                return false;
            }
            if (!(DrawImage.eqVisualWidth(this, obj)))
            {
                return false;
            }
            if (!(DrawImage.eqImage(this, obj)))
            {
                return false;
            }
            return true;
        }
        
        private static bool eqX(DrawImage o1, DrawImage o2)
        {
            int val1;
            int val2;
            val1 = o1.getX();
            val2 = o2.getX();
            return (val1 == val2);
        }
        
        private static bool eqY(DrawImage o1, DrawImage o2)
        {
            int val1;
            int val2;
            val1 = o1.getY();
            val2 = o2.getY();
            return (val1 == val2);
        }
        
        private static bool eqVisualHeight(DrawImage o1, DrawImage o2)
        {
            int val1;
            int val2;
            val1 = o1.getVisualHeight();
            val2 = o2.getVisualHeight();
            return (val1 == val2);
        }
        
        private static bool eqVisualWidth(DrawImage o1, DrawImage o2)
        {
            int val1;
            int val2;
            val1 = o1.getVisualWidth();
            val2 = o2.getVisualWidth();
            return (val1 == val2);
        }
        
        /// <summary>
        /// Image equality is delegated to Image.eq rather than to reference identity.
        /// </summary>
        private static bool eqImage(DrawImage o1, DrawImage o2)
        {
            Image val1;
            Image val2;
            val1 = o1.getImage();
            val2 = o2.getImage();
            return ((val1 == null) 
                        ? (val2 == null) 
                        : ((val2 != null) 
                            && val1.eq(val2)));
        }
        
        public override string ToString()
        {
            StringBuffer sb;
            sb = new StringBuffer();
            sb.append("{");
            sb.append("x=");
            // The int overload of append is used, so coordinates print as plain numbers, for
            // example {x=3, y=4, ...}.
            sb.append(this.getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(this.getY());
            sb.append(", ");
            sb.append("visualHeight=");
            sb.append(this.getVisualHeight());
            sb.append(", ");
            sb.append("visualWidth=");
            sb.append(this.getVisualWidth());
            sb.append(", ");
            sb.append("image=");
            sb.append(((object)(this.getImage())));
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int result = DrawImage.TYPE_HASH;
                // Each field gets its own offset before the XOR. The x and y offsets differ by
                // one, and the x offset is even, so with x=0 and y=0 the two terms XOR together to
                // 1. In an unchecked context these sums wrap instead of throwing.
                result = (result ^ (this.x + -874699480));
                result = (result ^ (this.y + -874699479));
                result = (result ^ (this.visualHeight + -1452629545));
                result = (result ^ (this.visualWidth + -1834006762));
                // image is dereferenced directly, which relies on the non-null guard in create and
                // setImage.
                result = (result ^ (this.image.GetHashCode() + -1604979189));
                // A 0 result is replaced so that it is not taken for the "unset" marker.
                this.hash = ((result != 0) ? result : DrawImage.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
