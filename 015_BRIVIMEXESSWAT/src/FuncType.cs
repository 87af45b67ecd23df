/*
 * Enumerates the add-in's function kinds, numbered consecutively from zero through three.
 */
namespace BRIVIMEX.ES.SWAT {
    /// <summary>
    /// アドインの機能タイプ列挙型
    /// </summary>
    internal enum FuncType {
        SWAT = 0,
        EPDM,
        LicenseCounter,
        Choise
    }
}
