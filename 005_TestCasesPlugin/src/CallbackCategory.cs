/*
 * Categorizes plugin callbacks; TestTreeFns sends every request as SPECIAL_MESSAGE.
 */
namespace RALNOZA.QTMInterface
{
    public enum CallbackCategory
    {
        MENU_MESSAGE = 0,
        SPECIAL_MESSAGE = 1
    }
}
