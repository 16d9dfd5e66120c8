/*
 * Wraps one extended dialog item template so that its title, position and size can be read and
 * changed. It records the x and y the item had when it was wrapped, so callers can compare them
 * against later moves. Every change goes into the held template, which Template returns.
 */
namespace GARTANO
{
    using System;
    using System.Text;

    class DialogItem
    {
        private DLGITEMTEMPLATEEX m_dlgitemex;
        private short m_originalX;
        private short m_originalY;

        public DialogItem(DLGITEMTEMPLATEEX dlgitemex)
        {
            m_dlgitemex = dlgitemex;
            m_originalX = m_dlgitemex.x;
            m_originalY = m_dlgitemex.y;
        }

        public string Title
        {
            get
            {
                byte[] buffer = m_dlgitemex.title;

                if (buffer.GetLength(0) == 0)
                {
                    return "";
                }
                byte b1 = buffer[0];
                byte b2 = buffer[1];

                // A title that begins with the bytes 0xFF 0xFF is returned as an empty string
                // instead of being decoded.
                if (b1 == 0xFF && b2 == 0xFF)
                {
                    return "";
                }
                int length = buffer.GetLength(0);
                int skip = 0;
                // The title is UTF-16, and a trailing two-byte zero is dropped before decoding, so
                // the bytes 41 00 42 00 00 00 read as "AB".
                if (length >= 2 && buffer[length - 2] == 0 && buffer[length - 1] == 0)
                {
                    skip = 2;
                }
                return System.Text.Encoding.Unicode.GetString(buffer, 0, buffer.GetLength(0) - skip);
            }
            set
            {
                // The setter stores the UTF-16 bytes without adding a terminating zero.
                byte[] buffer = System.Text.Encoding.Unicode.GetBytes(value);
                m_dlgitemex.title = buffer;
            }
        }
        public Int16 Width
        {
            get { return m_dlgitemex.cx; }
            set { m_dlgitemex.cx = value; }
        }
        public Int16 Height
        {
            get { return m_dlgitemex.cy; }
            set { m_dlgitemex.cy = value; }
        }
        public Int16 X
        {
            get { return m_dlgitemex.x; }
            set
            {
                // Width is read before x changes and written back afterwards; the Y setter does
                // the same with Height.
                Int16 width = Width;
                m_dlgitemex.x = value;
                Width = width;
            }
        }
        public Int16 Y
        {
            get { return m_dlgitemex.y; }
            set
            {
                Int16 height = Height;
                m_dlgitemex.y = value;
                Height = height;
            }
        }

        public Int16 OriginalX
        {
            get { return m_originalX; }
        }
        public Int16 OriginalY
        {
            get { return m_originalY; }
        }

        public DLGITEMTEMPLATEEX Template
        {
            get { return m_dlgitemex; }
        }
    }
}
