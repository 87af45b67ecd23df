namespace BRIVIMEX.ES.SWAT
{
    /// <summary>
    /// Numbers of the add-in's commands.
    /// </summary>
    internal static class AppInfo
    {
        /// <summary>
        /// Menu number of a command: the consent dialog and the registry values
        /// ApplicationNN under Settings and Agreements use it (App_No07 is Application07).
        /// </summary>
        public enum App_No
        {
            App_No01 = 1,
            App_No02,
            App_No03,
            App_No04,
            App_No05,
            App_No06,
            App_No07,
            App_No08,
            App_No09,
            App_No10,
            App_No11,
            App_No12,
            App_No13,
            App_No14,
            App_No15,
            App_No16,
            App_No17,
            App_No18,
            App_No19,
            App_No20,
            App_No21,
            App_No22,
            App_No23,
            App_No24,
            App_No25,
            App_No26,
            App_No27,
            App_No28,
            App_No29,
            App_No30,
            App_No31,
            App_No32,
            App_No33,
            App_No34,
            App_No35,
            App_No36,
            App_No37,
            App_No38,
            App_No39,
            App_No40,
            App_No41,
            App_No42,
            App_No43,
            App_No44,
            App_No45,
            App_No46,
            App_No47,
            App_No48,
            App_No49,
            App_No50,
            App_No51,
            App_No52,
            App_No53,
            App_No54,
            App_No55,
            App_No56
        }

        /// <summary>
        /// Index of a command: ProgNoNN is ApplicationNN's place in the display flags read from
        /// DisplaySettings, and its bitmap slot in the toolbar strip.
        /// </summary>
        public enum ProgNo
        {
            ProgNo01 = 0,
            ProgNo02,
            ProgNo03,
            ProgNo04,
            ProgNo05,
            ProgNo06,
            ProgNo07,
            ProgNo08,
            ProgNo09,
            ProgNo10,
            ProgNo11,
            ProgNo12,
            ProgNo13,
            ProgNo14,
            ProgNo15,
            ProgNo16,
            ProgNo17,
            ProgNo18,
            ProgNo19,
            ProgNo20,
            ProgNo21,
            ProgNo22,
            ProgNo23,
            ProgNo24,
            ProgNo25,
            ProgNo26,
            ProgNo27,
            ProgNo28,
            ProgNo29,
            ProgNo30,
            ProgNo31,
            ProgNo32,
            ProgNo33,
            ProgNo34,
            ProgNo35,
            ProgNo36,
            ProgNo37,
            ProgNo38,
            ProgNo39,
            ProgNo40,
            ProgNo41,
            ProgNo42,
            ProgNo43,
            ProgNo44,
            ProgNo45,
            ProgNo46,
            ProgNo47,
            ProgNo48,
            ProgNo49,
            ProgNo50,
            ProgNo51,
            ProgNo52,
            ProgNo53,
            ProgNo54,
            ProgNo55,
            ProgNo56
        }

        /// <summary>
        /// Display, consent and menu-enable flag, as stored in the registry.
        /// </summary>
        public enum DispFlg
        {
            OFF = 0,
            ON = 1
        }
    }
}
