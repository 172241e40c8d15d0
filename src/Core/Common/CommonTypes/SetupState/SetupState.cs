/*
 * Distinguishes whether setup is doing a fresh install or an update.
 */
namespace ImprovedSetup.Core.Common.CommonTypes.SetupState
{
    public enum SetupState
    {
        Installing,
        Updating,
    }
}
