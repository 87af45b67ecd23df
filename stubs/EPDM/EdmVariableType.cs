// Stand-in for the PDM vault API (not the vault's code): the members the add-ins call.
namespace EPDM.Interop.epdm
{
    public enum EdmVariableType
    {
        EdmVarType_None = 0,
        EdmVarType_Text = 1,
        EdmVarType_Int = 2,
        EdmVarType_Float = 3,
        EdmVarType_Bool = 4,
        EdmVarType_Date = 5
    }
}
