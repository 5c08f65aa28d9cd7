/*
 * Registry action categories; only setting a registry item is defined.
 */
namespace Installerific.Logic.Entities
{
    public enum RegistryActionCategory
    {
        SetRegistryItem
    }
}
