/*
 * Marks types that expose a Translatable flag callers can read and set.
 */
namespace FiscalProjectWizard.Multilang
{
    internal interface ITranslatable
    {
        bool Translatable { get; set; }
    }
}
