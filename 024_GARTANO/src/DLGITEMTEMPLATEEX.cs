namespace GARTANO
{
    /// <summary>
    /// A control of an extended dialog box template (Win32 DLGITEMTEMPLATEEX): its position and size in dialog units
    /// and its title, as the template's UTF-16 bytes (a leading 0xFFFF marks an ordinal instead of a text).
    /// </summary>
    public struct DLGITEMTEMPLATEEX
    {
        public short x;
        public short y;
        public short cx;
        public short cy;
        public byte[] title;
    }
}
