/*
 * Defines an internal contract for types that expose a settable Translatable flag.
 */
namespace CUSTOM.CeUSBFiscalPrinterTool.Multilang
{
    interface ITranslatable
    {
        bool Translatable
        { get; set; }
    }
}
