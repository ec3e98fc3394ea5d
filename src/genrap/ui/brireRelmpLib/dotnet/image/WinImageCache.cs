/*
 * Decodes image bytes into GDI+ Images and keeps them in a GenericCache of 64 MiB, keyed by the
 * SchemaBinary that holds the bytes. tryProcessImage looks the bytes up and, on a miss, decodes
 * them and inserts the result. Each entry's size is estimated as width × height × 4 bytes, and
 * ImageCacheEntry.dispose releases its image.
 */
using System;
using System.Drawing;
using System.IO;
using schema.runtime.datatypes;
using genrap.ui.compLib.@base;

namespace genrap.ui.brireRelmpLib.dotnet.image
{

    public class WinImageCache
    {

        private GenericCache gc;
        private int cacheSize;

        private WinImageCache() 
        {
            // 64 × 1024 × 1024 = 67,108,864 bytes.
            cacheSize = 1024 * 1024 * 64;
            this.gc = GenericCache.create(cacheSize);
        }
	
        public static WinImageCache create() 
        {
            return new WinImageCache();
        }

	    public Image tryProcessImage(int w, int h, SchemaBinary data) 
        {

            // The lookup key is the SchemaBinary itself, so equal keys reuse the decoded image.
            Cacheable cached = gc.tryGet(data);

            if (cached == null) 
            {
                cached = tryInsertImage(w, h, data);
            }

            return (Image)cached.tryGetValue();
        }


        private Cacheable tryInsertImage(int w, int h, SchemaBinary binaryData) 
        {
            SchemaBinary schemaBinaryData = binaryData;
            sbyte[] sdata = schemaBinaryData.get();
            // Signed bytes are read back as unsigned, so -56 becomes 200.
            byte[] data = new byte[sdata.Length];

            for (int i = 0; i < sdata.Length; ++i)
            {
                data[i] = (byte)sdata[i];
            }

            Image image = tryGetImage(data);

            // The size estimate uses the width and height passed in, not the decoded image, at 4
            // bytes per pixel. Example: 100×50 gives 20,000. A failed decode is still stored, as
            // an entry holding null.
            ImageCacheEntry ice = new ImageCacheEntry(image, h * w * 4);
            return gc.tryPut(binaryData, ice);

        }

        private Image tryGetImage(byte[] data) 
        {
            Image image = null;

            MemoryStream stream = new MemoryStream(data);

            try 
            {
                image = Image.FromStream(stream);
            }
            catch (Exception) 
            {
                return null;
            }
            finally 
            {
                // The stream stays open after a successful decode, because Image.FromStream needs
                // its stream for the image's whole lifetime. It is closed only when decoding
                // fails.
                if (stream != null && image == null) 
                {
                    try 
                    {
                        stream.Close();
                    }
                    catch (IOException) 
                    {
                    }
                }
            }

            return image;

        }


        class ImageCacheEntry : Cacheable
        {
            private Image imOrNull;
            private int size;

            public ImageCacheEntry(Image imOrNull, int size)
            {
                this.imOrNull = imOrNull;
                this.size = size;
            }

            public int getSize()
            {
                return size;
            }

            public Object tryGetValue()
            {
                return imOrNull;
            }

            public void dispose()
            {
                if (imOrNull != null)
                {
                    imOrNull.Dispose();
                }
            }
        }

    }



}
