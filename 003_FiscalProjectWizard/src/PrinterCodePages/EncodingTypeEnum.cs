/*
 * Lists two encoding types numbered from 1, so no member equals zero.
 */
namespace FiscalProjectWizard.PrinterCodePages
{
    public enum EncodingTypeEnum
    {
        Standard = 1,
        EstEurope = 2
    }
}
