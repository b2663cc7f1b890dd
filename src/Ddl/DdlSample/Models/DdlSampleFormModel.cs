/*
 * Bundles an address with the four dropdown models, from country down to street, that the sample
 * page renders.
 */
using System.Web.Mvc;
using System.Web;

namespace Cyvevo.Models
{
    public class DdlSampleFormModel
    {
        public AddressDetailModel Data { get; set; }

        public DdlFormModel Countries { get; set; }

        public DdlFormModel Cities { get; set; }

        public DdlFormModel Suburbs { get; set; }

        public DdlFormModel Streets { get; set; }
    }

}
