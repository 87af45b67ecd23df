/*
 * Menu commands are numbered implicitly: TemplateDesignSupportTools is 0 and VersionDispMenu is 1.
 */
namespace TemplateDesign.SWAddin
{
    public static class Enums
    {
        public enum MenuCommand
        {
            TemplateDesignSupportTools,
            VersionDispMenu
        }
    }
}
