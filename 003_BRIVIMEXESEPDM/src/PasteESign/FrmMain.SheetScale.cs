namespace BRIVIMEX.ES.EPDM.PasteESign
{
  public partial class FrmMain
  {
    /// <summary>
    /// The scale of the drawing's current sheet (first value divided by the second), 1 without a
    /// sheet.
    /// </summary>
    private double GetSheetScale()
    {
      SolidWorks.Interop.sldworks.Sheet sheet = (SolidWorks.Interop.sldworks.Sheet)this.swDDoc.GetCurrentSheet();
      if (sheet == null) return 1;
      double[] props = (double[])sheet.GetProperties();
      return props[2] / props[3];
    }
  }
}
