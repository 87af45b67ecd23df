namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// Handler handed to the host with the datum triad. The triad only shows the datums' axes and
    /// directions; it is not meant to be dragged, so no callback is handled.
    /// </summary>
    public class ManipulatorHandler
    {
    }
}
