/*
 * Holds no state or behaviour; its only member is an empty constructor.
 */
namespace BusinessLogicLayer
{
    class MapaNumerico
    {
        public MapaNumerico()
        {
            return;
        }
    }
}
