/*
 * Contract for switching the screen between landscape and portrait orientation.
 */
namespace lantavik.Services
{
    public interface IOrientationService
    {

        void Landscape();

        void Portrait();

    }
}
