namespace BRIVIMEX.ES.EPDM
{
    /// <summary>
    /// Kind of add-in a licensed function belongs to (the Type attribute of a function item).
    /// </summary>
    internal enum FuncType
    {
        SWAT = 0,
        EPDM,
        LicenseCounter
    }
}
