/*
 * Stores and reads a byte blob on the clipboard under a custom named format through user32 calls.
 * getFormatNumber finds the format's id by walking the formats currently on the clipboard and
 * comparing their names. setClipboardData registers the name when it is absent and writes the
 * bytes with a trailing zero, and getClipboardData copies bytes up to that zero. Each Win32 path
 * opens the clipboard without an owner window and closes it before returning. On Unix every public
 * method works through WinForms' Clipboard instead.
 */
using ocean.common;
using System;
using System.Runtime.InteropServices;

namespace genrap.ui.host.dotnet.clipboard
{
    public class NativeClipboard
    {
        [DllImport("user32", EntryPoint = "GetClipboardFormatName", CharSet = CharSet.Unicode)]
        private static extern int GetClipboardFormatName(uint wFormat, IntPtr caption, int nMaxCount);

        [DllImport("user32", EntryPoint = "GetClipboardFormatNameA", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern int GetClipboardFormatNameA(uint wFormat, IntPtr caption, int nMaxCount);

        [DllImport("user32", EntryPoint = "RegisterClipboardFormat", CharSet = CharSet.Unicode)]
        private static extern uint RegisterClipboardFormat(string lpszFormat);

        [DllImport("user32.dll", EntryPoint = "RegisterClipboardFormatA", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern uint RegisterClipboardFormatA(string lpszFormat);

        [DllImport("user32.dll")]
        public static extern bool OpenClipboard(IntPtr hWndNewOwner);

        [DllImport("user32.dll")]
        public static extern bool EmptyClipboard();

        [DllImport("user32.dll")]
        public static extern bool CloseClipboard();

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr SetClipboardData(uint uFormat, IntPtr data);

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr GetClipboardData(uint uFormat);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern uint GetLastError();

        [DllImport("user32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int CountClipboardFormats();

        [DllImport("user32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern uint EnumClipboardFormats(uint uFormat);


        /// <summary>
        /// Returns 0 when no format now on the clipboard has exactly this name, so a format that is
        /// registered but absent also gives 0; callers use the result as a presence test.
        /// </summary>
        public static uint getFormatNumber(string strFormat)
        {
            // Mono has no user32 clipboard: there the own format goes through WinForms' Clipboard
            // beside text, HTML and RTF (in the process that copied it), and any id other than 0
            // says it is present.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return tryGetUnixData(strFormat) != null ? 1u : 0;
            OpenClipboard(IntPtr.Zero);
            int count = CountClipboardFormats();
            uint format = 0;
            // EnumClipboardFormats(0) yields the first format, and each later call yields the one
            // after the previous id. Each name is read into a fresh buffer of strFormat.Length + 1
            // two-byte characters, terminator included, so longer names come back cut to that
            // length.
            for (int i = 0; i < count; i++)
            {
                format = EnumClipboardFormats(format);
                IntPtr p = Marshal.AllocHGlobal((strFormat.Length + 1) * 2);
                char[] ca;
                int resultLength = GetClipboardFormatName(format, p, strFormat.Length + 1);
                // When the wide call returns 0, the ANSI variant is tried and each byte is widened
                // to one char, which reproduces ASCII names. If both calls fail, the name is empty
                // and cannot match.
                if (resultLength == 0)
                {
                    resultLength = GetClipboardFormatNameA(format, p, strFormat.Length + 1);
                    if (resultLength != 0)
                    {
                        byte[] ba = new byte[resultLength];
                        Marshal.Copy(p, ba, 0, resultLength);
                        ca = new char[resultLength];
                        for (int j = 0; j < resultLength; j++)
                        {
                            ca[j] = (char)ba[j];
                        }
                    }
                    else
                    {
                        ca = new char[0];
                    }
                }
                else
                {
                    ca = new char[resultLength];
                    Marshal.Copy(p, ca, 0, resultLength);
                }
                Marshal.FreeHGlobal(p);
                String result = new String(ca);
                if (strFormat.Equals(result))
                {
                    // The clipboard is closed before the id is returned, so it is not left open.
                    CloseClipboard();
                    return format;
                }
            }
            CloseClipboard();
            return 0;
        }
        /// <summary>
        /// Copies the bytes into an array one element longer and sets the last element to 0, the
        /// terminator getClipboardData stops at. A 0 inside the data would therefore cut a later
        /// read short.
        /// </summary>
        static Byte[] addZero(Byte[] data)
        {
            Byte[] res = new Byte[data.Length + 1];
            for (int i = 0; i < data.Length; i++)
                res[i] = data[i];
            res[data.Length] = 0;
            return res;
        }
        static void setClipboardData(uint format, byte[] oldData)
        {
            byte[] data=addZero(oldData); /*czytnik.NET wymaga 0 na koncu*/
            OpenClipboard(IntPtr.Zero);
            IntPtr p = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, p, data.Length);
            // After SetClipboardData succeeds, the system owns the memory, which is why it is not
            // freed here.
            SetClipboardData(format, p);
            CloseClipboard();
        }

        /// <summary>
        /// Uses the id already on the clipboard when there is one; otherwise it registers the name,
        /// first with the wide call and then with the ANSI call. RegisterClipboardFormat returns
        /// the same id for a name registered before. If every attempt gives 0, the failure is only
        /// logged with the last Win32 error and nothing is written.
        /// </summary>
        public static void setClipboardData(string strFormat, byte[] data)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // The own format joins the formats just published, as the native write adds it.
                System.Windows.Forms.IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
                // Every existing format is copied without conversion into a new DataObject, the
                // bytes are added under strFormat, and the whole set is published with copy
                // enabled.
                System.Windows.Forms.DataObject all = new System.Windows.Forms.DataObject();
                if (d != null)
                    foreach (string f in d.GetFormats(false))
                        all.SetData(f, false, d.GetData(f, false));
                all.SetData(strFormat, false, data);
                System.Windows.Forms.Clipboard.SetDataObject(all, true);
                return;
            }
            OpenClipboard(IntPtr.Zero);
            uint format = getFormatNumber(strFormat);
            if (format == 0)
                format = RegisterClipboardFormat(strFormat);
            if (format == 0)
                format = RegisterClipboardFormatA(strFormat);
            if (format == 0)
                Err.info("Couldn't register clipboard format \"" + strFormat + "\"\nlastError: "+GetLastError());
            else
                setClipboardData(format, data);
            CloseClipboard();
        }

        /// <summary>
        /// Returns null when the format is absent or its handle is zero. Otherwise the bytes before
        /// the first 0 are copied, so data stored as "ab" plus the terminator comes back as two
        /// bytes. The copy happens before CloseClipboard because the handle is only to be used
        /// while the clipboard is open.
        /// </summary>
        public static byte[] getClipboardData(string strFormat)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return tryGetUnixData(strFormat);
            uint format = getFormatNumber(strFormat);
            if (format == 0)
                return null;
            OpenClipboard(IntPtr.Zero);
            IntPtr p = GetClipboardData(format);
            if (p == IntPtr.Zero)
            {
                CloseClipboard();
                return null;
            }
            int size = 0;
            while (Marshal.ReadByte(p, size) != 0)
                size++;
            byte[] data = new byte[size];
            Marshal.Copy(p, data, 0, size);
            CloseClipboard();
            return data;
        }

        /// <summary>
        /// Returns null when there is no data object or when the data under that name is not a byte
        /// array.
        /// </summary>
        static byte[] tryGetUnixData(string strFormat)
        {
            System.Windows.Forms.IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
            return d == null ? null : d.GetData(strFormat, false) as byte[];
        }
    }
}
