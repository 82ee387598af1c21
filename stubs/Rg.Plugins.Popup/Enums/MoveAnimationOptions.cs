// Stand-in for Rg.Plugins.Popup: where a popup's content comes from and goes to when it is shown and hidden.
namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center
    }
}
