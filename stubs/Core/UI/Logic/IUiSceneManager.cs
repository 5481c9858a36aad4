// Working replacement for the framework's UI manager interface (ElleLia.Core).
namespace ElleLia.Core.UI.Logic
{
    public interface IUiSceneManager
    {
        T GetPanel<T>(string p_name = "") where T : PanelController;
    }
}
