// Stand-in for the host program SmartTools: the interface through which it drives a plug-in.
namespace SmartTools
{
    public interface ISmartTools
    {
        object ReturnPluginTab();
        void LoadConfig();
        void SaveConfig();
        void Initialize(string p_Parameters);
        void UpdateCheck();
        void Options();
        void ShowAboutBox();
        void Cleanup();
    }
}
