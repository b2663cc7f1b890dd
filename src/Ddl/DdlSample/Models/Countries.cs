/*
 * Supplies the unfiltered country list, the top dropdown level, from the country elements in
 * countries.xml.
 */
using System.Web.Mvc;
using System.Web;

namespace Cyvevo.Models
{
    public class Countries:SelectListProviderBase
    {
        public override string DataFile 
        { 
            get => "~/App_Data/countries.xml";
        }

        public override string RootElement { get => "country"; }
 
    }
}
