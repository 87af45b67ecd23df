/*
 * Internal function kinds with explicit values 0 through 3.
 */
namespace TemplateDesign.SWAddin
{
    internal enum FuncType
    {
        SWAT = 0,
        EPDM = 1,
        LicenseCounter = 2,
        EXCLUSIVE = 3
    }
}
