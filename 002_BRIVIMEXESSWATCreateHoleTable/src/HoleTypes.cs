namespace BRIVIMEX.ES.SWAT.CreateHoleTable
{
    /// <summary>
    /// Hole standards as the hole wizard numbers them (WizardHoleFeatureData2.Standard2).
    /// </summary>
    public enum Standard
    {
        AnsiInch = 0,
        ISO = 8,
        JIS = 9,
    }

    /// <summary>
    /// Tapped hole types per standard, as the hole wizard numbers them (FastenerType2).
    /// </summary>
    public static class TapDrill
    {
        public enum JIS
        {
            JIS_BottomingTapped = 163,
            JIS_TapDrills = 164,
            JIS_StraitPipeTapped = 165,
        }

        public enum ISO
        {
            ISO_BottomingTapped = 146,
            ISO_TapDrills = 147,
            ISO_StraitPipeTapped = 148,
        }

        public enum AnsiInch
        {
            AnsiInch_BottomingTapped = 26,
            AnsiInch_TapDrills = 27,
            AnsiInch_StraitPipeTapped = 28,
        }
    }

    /// <summary>
    /// Hole types per standard, as the hole wizard numbers them (FastenerType2): drill holes,
    /// countersinks and flow nuts.
    /// </summary>
    public static class Type
    {
        public enum JIS
        {
            JIS_CrossCtskHeDin_iso_P2 = 158,
            JIS_CrossCtskHeDin_iso_P4 = 159,
            JIS_DrillSizes = 160,
            JIS_ScrewClearances = 161,
            JIS_TapDrills = 162,
            JIS_FlowNutNominalDIamJIS = 166,
            JIS_FlowNutNominalDIamAnsiMetric = 167,
            JIS_FlowNutNominalDIamIMPERIAL = 168,
        }

        public enum ISO
        {
            ISO_CtskHeDin_iso_10642 = 140,
            ISO_CtskHeDin_iso_7046 = 141,
            ISO_CtskHeDin_iso_7047 = 142,
            ISO_DrillSizes = 143,
            ISO_ScrewClearances = 144,
            ISO_TapDrills = 145,
            ISO_FlowNutNominalDIamJIS = 149,
            ISO_FlowNutNominalDIamISO = 150,
            ISO_FlowNutMicrodotISO = 151,
        }

        public enum AnsiInch
        {
            AnsiInch_SocketScrew = 13,
            AnsiInch_FlatHead100 = 14,
            AnsiInch_FlatHead82 = 15,
            AnsiInch_OvalHead = 16,
            AnsiInch_HelicoilTap = 17,
            AnsiInch_AllDrill = 18,
            AnsiInch_FranctionalDrill = 19,
            AnsiInch_LetterDrill = 20,
            AnsiInch_PipeTap = 21,
            AnsiInch_ScrewClearances = 22,
            AnsiInch_TapDrills = 23,
            AnsiInch_NumberDrill = 24,
            AnsiInch_FlowNutMicrodotAnsiInch = 29,
        }

        public enum AnsiMetric
        {
            AnsiMetric_FlowNutMicrodotAnsiMetric = 30,
        }

        public enum IMPERIAL
        {
            IMPERIAL_FlowNutMicrodotImperial = 31,
        }
    }

    /// <summary>
    /// Countersink types per standard, as the hole wizard numbers them (FastenerType2).
    /// </summary>
    public static class FastenerType
    {
        public enum JIS
        {
            JIS_CrossCtskHeDin_iso_P2 = 158,
            JIS_CrossCtskHeDin_iso_P4 = 159,
        }

        public enum ISO
        {
            ISO_CtskHeDin_iso_10642 = 140,
            ISO_CtskHeDin_iso_7046 = 141,
            ISO_CtskHeDin_iso_7047 = 142,
        }

        public enum AnsiInch
        {
            AnsiInch_SocketScrew = 13,
            AnsiInch_FlatHead100 = 14,
            AnsiInch_FlatHead82 = 15,
            AnsiInch_OvalHead = 16,
        }
    }
}
