/*
 * Contract for asynchronously picking a photo and returning its image stream.
 */
using System.IO;
using System.Threading.Tasks;


using Xamarin.Forms;

namespace lantavik.Services
{
    public interface IPhotoPickerService
    {
        Task<Stream> GetImageStreamAsync();
    }
}
