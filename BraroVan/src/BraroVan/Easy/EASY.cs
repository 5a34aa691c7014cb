/*
 * Holds string identifiers for rearm modes, comparison operators and digital-input event kinds,
 * each as a private instance field of one class.
 */
namespace BraroVan.Easy
{
    class EASY
    {
        /// <summary>
        /// These are instance fields, not constants, so reading them needs an EASY instance.
        /// </summary>
        string EASY_REARM_AUTO = "EASY.REAM.AUTO";
        string EASY_REARM_TIMED = "EASY.REAM.TIMED";
        string EASY_REARM_MANUAL = "EASY.REAM.MANUAL";
        string EASY_COMPARE_EQ = "EASY.REAM.EQ";
        string EASY_COMPARE_LT = "EASY.REAM.LT";
        string EASY_COMPARE_LE = "EASY.REAM.LE";
        string EASY_COMPARE_GE = "EASY.REAM.GE";
        string EASY_COMPARE_GT = "EASY.REAM.GT";
        string EASY_DIN_EVENT_OC = "EASY.REAM.OC";
        string EASY_DIN_EVENT_CO = "EASY.REAM.CO";
        string EASY_DIN_EVENT_CS = "EASY.REAM.CS";
        string EASY_DIN_EVENT_OS = "EASY.REAM.OS";
        string EASY_DIN_EVENT_CM = "EASY.REAM.CM";
    }
}
