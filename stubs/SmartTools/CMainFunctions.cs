// Stand-in for the host program SmartTools: the host's values that a plug-in reads.
namespace SmartTools
{
    public static class CMainFunctions
    {
        /// <summary>The status line's resting text.</summary>
        public const string DEFAULTSTATUS = "Bereit";
    }
}
