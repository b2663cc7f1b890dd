/*
 * Contract for building the sample address form model with its dropdowns.
 */
namespace Cyvevo.Models
{
    public interface IDdlSampleRepository
    {
        DdlSampleFormModel GetInfo();
    }
}
