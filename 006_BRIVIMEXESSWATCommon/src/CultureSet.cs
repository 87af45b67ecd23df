/*
 * Stores the chosen interface language in a Lang.ini file inside the SetLanguage command folder
 * and applies it to the running thread's UI culture. WriteIniCulture turns an enmCulture member
 * into a culture name through GetCulture(enmCulture) and saves it. GetIniCulture reads the name
 * back and returns it only if a CultureInfo can be built from it. SetIniCulture applies that name
 * to Thread.CurrentThread.CurrentUICulture and records the resulting culture in curCulture, which
 * SetCurrentCulture later copies onto whichever thread calls it. A separate remove key in the same
 * section holds free text, written by WriteIniRemove and read by GetIniRemove.
 */
using System.Globalization;
using System.Threading;

namespace BRIVIMEX.ES.SWAT.Common
{
    public static class CultureSet
    {
        /// <summary>
        /// File name joined to the command folder path with a backslash in every read and write
        /// below, so all four INI accessors share one file.
        /// </summary>
        public const string LANGUAGE_INI = "Lang.ini";
        /// <summary>
        /// UI culture captured at the end of SetIniCulture and copied onto the calling thread by
        /// SetCurrentCulture. It stays null until SetIniCulture has run, so SetCurrentCulture
        /// expects that call to come first.
        /// </summary>
        static CultureInfo curCulture;
        public static void Initialize()
        {
        }
        /// <summary>
        /// Saves a culture choice as its name under the language key; for example enmCulture._de_AT
        /// is written as "de-AT". NONE and any value without a switch case map to the invariant
        /// culture, whose Name is empty, so the key is written blank and a later SetIniCulture
        /// leaves the UI culture unchanged. An exception from building the CultureInfo escapes
        /// before anything is written.
        /// </summary>
        public static void WriteIniCulture(enmCulture eCul)
        {
            string value = GetCultureName(eCul);
            AppFolder app = new AppFolder();
            // Each accessor asks AppFolder for the SetLanguage command folder again rather than
            // caching it, so all of them resolve the same Lang.ini path by the same steps.
            string dir = app.CreateCommandFolder(AppFolder.SWATCommand.SetLanguage);
            Utility.SetIniFileString("SolidWorks", "language", value, dir + "\\" + LANGUAGE_INI);
        }
        /// <summary>
        /// Stores the given text under the remove key, beside the language key in the same section.
        /// Nothing in this class interprets the value; GetIniRemove only hands it back.
        /// </summary>
        public static void WriteIniRemove(string title)
        {
            AppFolder app = new AppFolder();
            string dir = app.CreateCommandFolder(AppFolder.SWATCommand.SetLanguage);
            Utility.SetIniFileString("SolidWorks", "remove", title, dir + "\\" + LANGUAGE_INI);
        }
        /// <summary>
        /// Returns whatever the remove key holds, without the validity check that GetIniCulture
        /// applies to the language key.
        /// </summary>
        public static string GetIniRemove()
        {
            AppFolder app = new AppFolder();
            string dir = app.CreateCommandFolder(AppFolder.SWATCommand.SetLanguage);
            return Utility.GetIniFileString("SolidWorks", "remove", dir + "\\" + LANGUAGE_INI);
        }
        /// <summary>
        /// Returns the stored language name, or an empty string when that name cannot be turned
        /// into a CultureInfo. A stored "fr-CA" comes back unchanged, while a malformed tag makes
        /// the constructor throw and is replaced by string.Empty, so callers only need to test for
        /// empty.
        /// </summary>
        public static string GetIniCulture()
        {
            AppFolder app = new AppFolder();
            string dir = app.CreateCommandFolder(AppFolder.SWATCommand.SetLanguage);
            string sName = Utility.GetIniFileString("SolidWorks", "language", dir + "\\" + LANGUAGE_INI);
            try
            {
                // The CultureInfo is built only to test the name and is then discarded. An
                // exception of any type counts as an invalid name.
                CultureInfo c = new CultureInfo(sName);
            }
            catch
            {
                sName = string.Empty;
            }
            return sName;
        }
        /// <summary>
        /// Applies the stored language to the current thread's UI culture, which drives resource
        /// lookup. CurrentCulture, which drives number and date formatting, is left alone. Whatever
        /// the outcome, the thread's UI culture afterwards is captured in curCulture.
        /// </summary>
        public static void SetIniCulture()
        {
            string name = GetIniCulture();
            // An empty name means there is no usable setting, so the thread keeps its existing UI
            // culture.
            if (name != string.Empty)
            {
                // Any exception from the assignment is swallowed, which leaves the previous UI
                // culture in place.
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
                }
                catch
                {
                }
            }
            // Captured after the assignment, so curCulture holds the INI choice when it was
            // applied and the thread's earlier UI culture when it was not.
            curCulture = GetCulture();
        }
        /// <summary>
        /// Reapplies the culture captured by SetIniCulture to the calling thread, whose UI culture
        /// may differ from that of the thread that ran SetIniCulture.
        /// </summary>
        public static void SetCurrentCulture()
        {
            // Comparing first skips the assignment when the thread already uses the captured
            // culture.
            if (!Thread.CurrentThread.CurrentUICulture.Equals(curCulture))
            {
                Thread.CurrentThread.CurrentUICulture = curCulture;
            }
        }
        /// <summary>
        /// Reads the calling thread's UI culture, so it returns whatever was last assigned on that
        /// thread.
        /// </summary>
        public static CultureInfo GetCulture()
        {
            return CultureInfo.CurrentUICulture;
        }
        /// <summary>
        /// Maps each enumeration member to a newly constructed CultureInfo for the tag written in
        /// its case; for example _pt_BR gives new CultureInfo("pt-BR"). Nothing is cached, so every
        /// call builds a new object. A tag the runtime does not recognise throws
        /// CultureNotFoundException out of this method and out of GetCultureName.
        /// </summary>
        public static CultureInfo GetCulture(enmCulture value)
        {
            switch (value)
            {
                // NONE yields the invariant culture instead of a language, the same result as the
                // default branch.
                case enmCulture.NONE: return CultureInfo.InvariantCulture;

                // Entries mostly come in groups: a neutral language-only tag such as "af",
                // followed by one or more specific tags such as "af-ZA" that add a region.
                case enmCulture._af: return new CultureInfo("af");
                case enmCulture._af_ZA: return new CultureInfo("af-ZA");
                case enmCulture._sq: return new CultureInfo("sq");
                case enmCulture._sq_AL: return new CultureInfo("sq-AL");
                case enmCulture._ar: return new CultureInfo("ar");
                case enmCulture._ar_DZ: return new CultureInfo("ar-DZ");
                case enmCulture._ar_BH: return new CultureInfo("ar-BH");
                case enmCulture._ar_EG: return new CultureInfo("ar-EG");
                case enmCulture._ar_IQ: return new CultureInfo("ar-IQ");
                case enmCulture._ar_JO: return new CultureInfo("ar-JO");
                case enmCulture._ar_KW: return new CultureInfo("ar-KW");
                case enmCulture._ar_LB: return new CultureInfo("ar-LB");
                case enmCulture._ar_LY: return new CultureInfo("ar-LY");
                case enmCulture._ar_MA: return new CultureInfo("ar-MA");
                case enmCulture._ar_OM: return new CultureInfo("ar-OM");
                case enmCulture._ar_QA: return new CultureInfo("ar-QA");
                case enmCulture._ar_SA: return new CultureInfo("ar-SA");
                case enmCulture._ar_SY: return new CultureInfo("ar-SY");
                case enmCulture._ar_TN: return new CultureInfo("ar-TN");
                case enmCulture._ar_AE: return new CultureInfo("ar-AE");
                case enmCulture._ar_YE: return new CultureInfo("ar-YE");
                case enmCulture._hy: return new CultureInfo("hy");
                case enmCulture._hy_AM: return new CultureInfo("hy-AM");
                case enmCulture._az: return new CultureInfo("az");
                // Tags with a middle part name the script, here Cyrillic or Latin, and must keep
                // all three parts exactly as spelled.
                case enmCulture._az_Cyrl_AZ: return new CultureInfo("az-Cyrl-AZ");
                case enmCulture._az_Latn_AZ: return new CultureInfo("az-Latn-AZ");
                case enmCulture._eu: return new CultureInfo("eu");
                case enmCulture._eu_ES: return new CultureInfo("eu-ES");
                case enmCulture._be: return new CultureInfo("be");
                case enmCulture._be_BY: return new CultureInfo("be-BY");
                case enmCulture._bg: return new CultureInfo("bg");
                case enmCulture._bg_BG: return new CultureInfo("bg-BG");
                case enmCulture._ca: return new CultureInfo("ca");
                case enmCulture._ca_ES: return new CultureInfo("ca-ES");
                case enmCulture._zh_HK: return new CultureInfo("zh-HK");
                case enmCulture._zh_MO: return new CultureInfo("zh-MO");
                case enmCulture._zh_CN: return new CultureInfo("zh-CN");
                // zh-Hans and zh-Hant are script-only tags with no region, listed among the
                // region-specific Chinese entries.
                case enmCulture._zh_Hans: return new CultureInfo("zh-Hans");
                case enmCulture._zh_SG: return new CultureInfo("zh-SG");
                case enmCulture._zh_TW: return new CultureInfo("zh-TW");
                case enmCulture._zh_Hant: return new CultureInfo("zh-Hant");
                case enmCulture._hr: return new CultureInfo("hr");
                case enmCulture._hr_HR: return new CultureInfo("hr-HR");
                case enmCulture._cs: return new CultureInfo("cs");
                case enmCulture._cs_CZ: return new CultureInfo("cs-CZ");
                case enmCulture._da: return new CultureInfo("da");
                case enmCulture._da_DK: return new CultureInfo("da-DK");
                case enmCulture._dv: return new CultureInfo("dv");
                case enmCulture._dv_MV: return new CultureInfo("dv-MV");
                case enmCulture._nl: return new CultureInfo("nl");
                case enmCulture._nl_BE: return new CultureInfo("nl-BE");
                case enmCulture._nl_NL: return new CultureInfo("nl-NL");
                case enmCulture._en: return new CultureInfo("en");
                case enmCulture._en_AU: return new CultureInfo("en-AU");
                case enmCulture._en_BZ: return new CultureInfo("en-BZ");
                case enmCulture._en_CA: return new CultureInfo("en-CA");
                case enmCulture._en_029: return new CultureInfo("en-029");
                case enmCulture._en_IE: return new CultureInfo("en-IE");
                case enmCulture._en_JM: return new CultureInfo("en-JM");
                case enmCulture._en_NZ: return new CultureInfo("en-NZ");
                case enmCulture._en_PH: return new CultureInfo("en-PH");
                case enmCulture._en_ZA: return new CultureInfo("en-ZA");
                case enmCulture._en_TT: return new CultureInfo("en-TT");
                case enmCulture._en_GB: return new CultureInfo("en-GB");
                case enmCulture._en_US: return new CultureInfo("en-US");
                case enmCulture._en_ZW: return new CultureInfo("en-ZW");
                case enmCulture._et: return new CultureInfo("et");
                case enmCulture._et_EE: return new CultureInfo("et-EE");
                case enmCulture._fo: return new CultureInfo("fo");
                case enmCulture._fo_FO: return new CultureInfo("fo-FO");
                case enmCulture._fa: return new CultureInfo("fa");
                case enmCulture._fa_IR: return new CultureInfo("fa-IR");
                case enmCulture._fi: return new CultureInfo("fi");
                case enmCulture._fi_FI: return new CultureInfo("fi-FI");
                case enmCulture._fr: return new CultureInfo("fr");
                case enmCulture._fr_BE: return new CultureInfo("fr-BE");
                case enmCulture._fr_CA: return new CultureInfo("fr-CA");
                case enmCulture._fr_FR: return new CultureInfo("fr-FR");
                case enmCulture._fr_LU: return new CultureInfo("fr-LU");
                case enmCulture._fr_MC: return new CultureInfo("fr-MC");
                case enmCulture._fr_CH: return new CultureInfo("fr-CH");
                case enmCulture._gl: return new CultureInfo("gl");
                case enmCulture._gl_ES: return new CultureInfo("gl-ES");
                case enmCulture._ka: return new CultureInfo("ka");
                case enmCulture._ka_GE: return new CultureInfo("ka-GE");
                case enmCulture._de: return new CultureInfo("de");
                case enmCulture._de_AT: return new CultureInfo("de-AT");
                case enmCulture._de_DE: return new CultureInfo("de-DE");
                case enmCulture._de_LI: return new CultureInfo("de-LI");
                case enmCulture._de_LU: return new CultureInfo("de-LU");
                case enmCulture._de_CH: return new CultureInfo("de-CH");
                case enmCulture._el: return new CultureInfo("el");
                case enmCulture._el_GR: return new CultureInfo("el-GR");
                case enmCulture._gu: return new CultureInfo("gu");
                case enmCulture._gu_IN: return new CultureInfo("gu-IN");
                case enmCulture._he: return new CultureInfo("he");
                case enmCulture._he_IL: return new CultureInfo("he-IL");
                case enmCulture._hi: return new CultureInfo("hi");
                case enmCulture._hi_IN: return new CultureInfo("hi-IN");
                case enmCulture._hu: return new CultureInfo("hu");
                case enmCulture._hu_HU: return new CultureInfo("hu-HU");
                case enmCulture._is: return new CultureInfo("is");
                case enmCulture._is_IS: return new CultureInfo("is-IS");
                case enmCulture._id: return new CultureInfo("id");
                case enmCulture._id_ID: return new CultureInfo("id-ID");
                case enmCulture._it: return new CultureInfo("it");
                case enmCulture._it_IT: return new CultureInfo("it-IT");
                case enmCulture._it_CH: return new CultureInfo("it-CH");
                case enmCulture._ja: return new CultureInfo("ja");
                case enmCulture._ja_JP: return new CultureInfo("ja-JP");
                case enmCulture._kn: return new CultureInfo("kn");
                case enmCulture._kn_IN: return new CultureInfo("kn-IN");
                case enmCulture._kk: return new CultureInfo("kk");
                case enmCulture._kk_KZ: return new CultureInfo("kk-KZ");
                case enmCulture._kok: return new CultureInfo("kok");
                case enmCulture._kok_IN: return new CultureInfo("kok-IN");
                case enmCulture._ko: return new CultureInfo("ko");
                case enmCulture._ko_KR: return new CultureInfo("ko-KR");
                case enmCulture._ky: return new CultureInfo("ky");
                case enmCulture._ky_KG: return new CultureInfo("ky-KG");
                case enmCulture._lv: return new CultureInfo("lv");
                case enmCulture._lv_LV: return new CultureInfo("lv-LV");
                case enmCulture._lt: return new CultureInfo("lt");
                case enmCulture._lt_LT: return new CultureInfo("lt-LT");
                case enmCulture._mk: return new CultureInfo("mk");
                case enmCulture._mk_MK: return new CultureInfo("mk-MK");
                case enmCulture._ms: return new CultureInfo("ms");
                case enmCulture._ms_BN: return new CultureInfo("ms-BN");
                case enmCulture._ms_MY: return new CultureInfo("ms-MY");
                case enmCulture._mr: return new CultureInfo("mr");
                case enmCulture._mr_IN: return new CultureInfo("mr-IN");
                case enmCulture._mn: return new CultureInfo("mn");
                case enmCulture._mn_MN: return new CultureInfo("mn-MN");
                // The neutral "no" tag sits beside two specific tags with different language
                // codes, nb and nn, so there is no neutral nb or nn entry here.
                case enmCulture._no: return new CultureInfo("no");
                case enmCulture._nb_NO: return new CultureInfo("nb-NO");
                case enmCulture._nn_NO: return new CultureInfo("nn-NO");
                case enmCulture._pl: return new CultureInfo("pl");
                case enmCulture._pl_PL: return new CultureInfo("pl-PL");
                case enmCulture._pt: return new CultureInfo("pt");
                case enmCulture._pt_BR: return new CultureInfo("pt-BR");
                case enmCulture._pt_PT: return new CultureInfo("pt-PT");
                case enmCulture._pa: return new CultureInfo("pa");
                case enmCulture._pa_IN: return new CultureInfo("pa-IN");
                case enmCulture._ro: return new CultureInfo("ro");
                case enmCulture._ro_RO: return new CultureInfo("ro-RO");
                case enmCulture._ru: return new CultureInfo("ru");
                case enmCulture._ru_RU: return new CultureInfo("ru-RU");
                case enmCulture._sa: return new CultureInfo("sa");
                case enmCulture._sa_IN: return new CultureInfo("sa-IN");
                // Serbian appears only with script-and-region tags; there is no neutral sr case,
                // so no member produces plain "sr".
                case enmCulture._sr_Cyrl_CS: return new CultureInfo("sr-Cyrl-CS");
                case enmCulture._sr_Latn_CS: return new CultureInfo("sr-Latn-CS");
                case enmCulture._sk: return new CultureInfo("sk");
                case enmCulture._sk_SK: return new CultureInfo("sk-SK");
                case enmCulture._sl: return new CultureInfo("sl");
                case enmCulture._sl_SI: return new CultureInfo("sl-SI");
                case enmCulture._es: return new CultureInfo("es");
                case enmCulture._es_AR: return new CultureInfo("es-AR");
                case enmCulture._es_BO: return new CultureInfo("es-BO");
                case enmCulture._es_CL: return new CultureInfo("es-CL");
                case enmCulture._es_CO: return new CultureInfo("es-CO");
                case enmCulture._es_CR: return new CultureInfo("es-CR");
                case enmCulture._es_DO: return new CultureInfo("es-DO");
                case enmCulture._es_EC: return new CultureInfo("es-EC");
                case enmCulture._es_SV: return new CultureInfo("es-SV");
                case enmCulture._es_GT: return new CultureInfo("es-GT");
                case enmCulture._es_HN: return new CultureInfo("es-HN");
                case enmCulture._es_MX: return new CultureInfo("es-MX");
                case enmCulture._es_NI: return new CultureInfo("es-NI");
                case enmCulture._es_PA: return new CultureInfo("es-PA");
                case enmCulture._es_PY: return new CultureInfo("es-PY");
                case enmCulture._es_PE: return new CultureInfo("es-PE");
                case enmCulture._es_PR: return new CultureInfo("es-PR");
                case enmCulture._es_ES: return new CultureInfo("es-ES");
                case enmCulture._es_ES_tradnl: return new CultureInfo("es-ES_tradnl");
                case enmCulture._es_UY: return new CultureInfo("es-UY");
                case enmCulture._es_VE: return new CultureInfo("es-VE");
                case enmCulture._sw: return new CultureInfo("sw");
                case enmCulture._sw_KE: return new CultureInfo("sw-KE");
                case enmCulture._sv: return new CultureInfo("sv");
                case enmCulture._sv_FI: return new CultureInfo("sv-FI");
                case enmCulture._sv_SE: return new CultureInfo("sv-SE");
                case enmCulture._syr: return new CultureInfo("syr");
                case enmCulture._syr_SY: return new CultureInfo("syr-SY");
                case enmCulture._ta: return new CultureInfo("ta");
                case enmCulture._ta_IN: return new CultureInfo("ta-IN");
                case enmCulture._tt: return new CultureInfo("tt");
                case enmCulture._tt_RU: return new CultureInfo("tt-RU");
                case enmCulture._te: return new CultureInfo("te");
                case enmCulture._te_IN: return new CultureInfo("te-IN");
                case enmCulture._th: return new CultureInfo("th");
                case enmCulture._th_TH: return new CultureInfo("th-TH");
                case enmCulture._tr: return new CultureInfo("tr");
                case enmCulture._tr_TR: return new CultureInfo("tr-TR");
                case enmCulture._uk: return new CultureInfo("uk");
                case enmCulture._uk_UA: return new CultureInfo("uk-UA");
                case enmCulture._ur: return new CultureInfo("ur");
                case enmCulture._ur_PK: return new CultureInfo("ur-PK");
                case enmCulture._uz: return new CultureInfo("uz");
                case enmCulture._uz_Cyrl_UZ: return new CultureInfo("uz-Cyrl-UZ");
                case enmCulture._uz_Latn_UZ: return new CultureInfo("uz-Latn-UZ");
                case enmCulture._vi: return new CultureInfo("vi");
                case enmCulture._vi_VN: return new CultureInfo("vi-VN");

                // Unmatched values, including integers cast to enmCulture outside the declared
                // members, fall back to the invariant culture instead of throwing.
                default: return CultureInfo.InvariantCulture;
            }
        }
        /// <summary>
        /// Returns the Name of the mapped culture, which is the form WriteIniCulture stores. The
        /// invariant culture gives an empty name, and any exception from the constructor passes
        /// through.
        /// </summary>
        public static string GetCultureName(enmCulture value)
        {
            return GetCulture(value).Name;
        }
        /// <summary>
        /// Members take implicit integer values from NONE = 0 upward in declaration order, so
        /// inserting a member shifts every later value; the INI file stores culture names, not
        /// these numbers. A new member also needs a case in GetCulture(enmCulture), or it lands in
        /// the default branch and maps to the invariant culture.
        /// </summary>
        public enum enmCulture
        {
            /// <summary>
            /// NONE is the zero value, so a default-initialised enmCulture maps to the invariant
            /// culture.
            /// </summary>
            NONE,
            _af,
            _af_ZA,
            _sq,
            _sq_AL,
            _ar,
            _ar_DZ,
            _ar_BH,
            _ar_EG,
            _ar_IQ,
            _ar_JO,
            _ar_KW,
            _ar_LB,
            _ar_LY,
            _ar_MA,
            _ar_OM,
            _ar_QA,
            _ar_SA,
            _ar_SY,
            _ar_TN,
            _ar_AE,
            _ar_YE,
            _hy,
            _hy_AM,
            _az,
            _az_Cyrl_AZ,
            _az_Latn_AZ,
            _eu,
            _eu_ES,
            _be,
            _be_BY,
            _bg,
            _bg_BG,
            _ca,
            _ca_ES,
            _zh_HK,
            _zh_MO,
            _zh_CN,
            _zh_Hans,
            _zh_SG,
            _zh_TW,
            _zh_Hant,
            _hr,
            _hr_HR,
            _cs,
            _cs_CZ,
            _da,
            _da_DK,
            _dv,
            _dv_MV,
            _nl,
            _nl_BE,
            _nl_NL,
            _en,
            _en_AU,
            _en_BZ,
            _en_CA,
            _en_029,
            _en_IE,
            _en_JM,
            _en_NZ,
            _en_PH,
            _en_ZA,
            _en_TT,
            _en_GB,
            _en_US,
            _en_ZW,
            _et,
            _et_EE,
            _fo,
            _fo_FO,
            _fa,
            _fa_IR,
            _fi,
            _fi_FI,
            _fr,
            _fr_BE,
            _fr_CA,
            _fr_FR,
            _fr_LU,
            _fr_MC,
            _fr_CH,
            _gl,
            _gl_ES,
            _ka,
            _ka_GE,
            _de,
            _de_AT,
            _de_DE,
            _de_LI,
            _de_LU,
            _de_CH,
            _el,
            _el_GR,
            _gu,
            _gu_IN,
            _he,
            _he_IL,
            _hi,
            _hi_IN,
            _hu,
            _hu_HU,
            _is,
            _is_IS,
            _id,
            _id_ID,
            _it,
            _it_IT,
            _it_CH,
            _ja,
            _ja_JP,
            _kn,
            _kn_IN,
            _kk,
            _kk_KZ,
            _kok,
            _kok_IN,
            _ko,
            _ko_KR,
            _ky,
            _ky_KG,
            _lv,
            _lv_LV,
            _lt,
            _lt_LT,
            _mk,
            _mk_MK,
            _ms,
            _ms_BN,
            _ms_MY,
            _mr,
            _mr_IN,
            _mn,
            _mn_MN,
            _no,
            _nb_NO,
            _nn_NO,
            _pl,
            _pl_PL,
            _pt,
            _pt_BR,
            _pt_PT,
            _pa,
            _pa_IN,
            _ro,
            _ro_RO,
            _ru,
            _ru_RU,
            _sa,
            _sa_IN,
            _sr_Cyrl_CS,
            _sr_Latn_CS,
            _sk,
            _sk_SK,
            _sl,
            _sl_SI,
            _es,
            _es_AR,
            _es_BO,
            _es_CL,
            _es_CO,
            _es_CR,
            _es_DO,
            _es_EC,
            _es_SV,
            _es_GT,
            _es_HN,
            _es_MX,
            _es_NI,
            _es_PA,
            _es_PY,
            _es_PE,
            _es_PR,
            _es_ES,
            /// <summary>
            /// The only member whose tag in GetCulture keeps an underscore, "es-ES_tradnl", instead
            /// of hyphens throughout.
            /// </summary>
            _es_ES_tradnl,
            _es_UY,
            _es_VE,
            _sw,
            _sw_KE,
            _sv,
            _sv_FI,
            _sv_SE,
            _syr,
            _syr_SY,
            _ta,
            _ta_IN,
            _tt,
            _tt_RU,
            _te,
            _te_IN,
            _th,
            _th_TH,
            _tr,
            _tr_TR,
            _uk,
            _uk_UA,
            _ur,
            _ur_PK,
            _uz,
            _uz_Cyrl_UZ,
            _uz_Latn_UZ,
            _vi,
            _vi_VN,
        }
    }
}
