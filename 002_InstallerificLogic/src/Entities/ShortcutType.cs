/*
 * Places a shortcut can target: desktop, start menu, task bar, pinned start menu.
 */
namespace Installerific.Logic.Entities
{
    public enum ShortcutType
    {
        Desktop,
        StartMenu,
        TaskBar,
        PinToStartMenu
    }
}
