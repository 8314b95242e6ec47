namespace FiscalProjectWizard.PrinterCodePages
{
    /// <summary>
    /// A Unicode code point and the printer byte it is sent as.
    /// </summary>
    internal class CodePageItem
    {
        public short UnicodeValue { get; private set; }
        public byte AsciiValue { get; private set; }

        public CodePageItem(int unicode, int ascii)
        {
            UnicodeValue = (short)unicode;
            AsciiValue = (byte)ascii;
        }
    }
}
