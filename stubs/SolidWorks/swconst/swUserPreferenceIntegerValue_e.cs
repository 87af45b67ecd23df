// Stand-in for the CAD host's constants (not the host's values): the members the code names.
namespace SolidWorks.Interop.swconst
{
    public enum swUserPreferenceIntegerValue_e
    {
        swParasolidOutputVersion = 0,
        swStepAP = 1,
        swUnitSystem = 2,
        swUnitsAngular = 3,
        swUnitsLinear = 4
    }
}
