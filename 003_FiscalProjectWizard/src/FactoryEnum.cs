/*
 * Enumerates factory kinds with fixed numeric codes, with UNKNOWN set apart at 99.
 */
namespace FiscalProjectWizard
{
    internal enum FactoryEnum
    {
        CUSTOM = 0,
        FASY = 1,
        SYSTEM = 2,
        BELTEVIO = 3,
        UNKNOWN = 99
    }
}
