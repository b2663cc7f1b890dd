/*
 * Builds the sample form: an address whose ids are all 0, and a chain of four dropdowns in which
 * each level's options are filtered by the id selected at the level above.
 */
using System.Web.UI;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace Cyvevo.Models
{
    public class DdlSampleRepository : IDdlSampleRepository
    {
        #region IDdlSampleRepository Members

        public DdlSampleFormModel GetInfo()
        {
            DdlSampleFormModel model = new DdlSampleFormModel();

            // With zero ids, each lower list loads the entries whose parent id is 0.
            model.Data = new AddressDetailModel(0, 0, 0, 0, "Other info");

            //ddl build
            string ddlKeyConfig = "Ddl_Keys_Address";

            //countries           
            SelectList countries = new Countries().GetSelectList(model.Data.Country);
            // Country's onchange reloads City through key Ddl_City and clears Suburb and Street;
            // each lower level names fewer children, and Streets, the last level, gets no onchange
            // script.
            model.Countries = DdlFormModel.CreateInstance(ddlKeyConfig,"Country", countries, "City,Suburb,Street", "Ddl_City");

            //cities
            model.Cities = DdlFormModel.CreateInstance(ddlKeyConfig, "City", new Cities(),
                                                       model.Data.Country, model.Data.City, "Suburb,Street", "Ddl_Suburb");
            //suburbs
            model.Suburbs = DdlFormModel.CreateInstance(ddlKeyConfig, "Suburb", new Suburbs(),
                                           model.Data.City, model.Data.Suburb, "Street", "Ddl_Street");
            //streets
            model.Streets = DdlFormModel.CreateInstance(ddlKeyConfig, "Street", new Streets(),
                                                         model.Data.Suburb, model.Data.Street);
            return model;
        }
        #endregion
    }
}
