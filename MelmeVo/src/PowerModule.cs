/*
 * Declares an empty internal class that has only a default constructor.
 */
namespace MelmeVo
{
    class PowerModule
    {
        public PowerModule()
        {
        }
    }
}
