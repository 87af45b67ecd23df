using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.SketchFillet
{
    /// <summary>
    /// フォームの基底クラス
    /// </summary>
    public class BaseForm : Form
    {
    }
}
