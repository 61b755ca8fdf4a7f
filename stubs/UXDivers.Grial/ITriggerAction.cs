// Stand-in for the UI kit's trigger action contract.
using System.Threading.Tasks;

namespace UXDivers.Grial
{
    public interface ITriggerAction
    {
        Task Execute();
    }
}
