/*
 * Supplies city options from the city elements in cities.xml, filtered by parent id.
 */
using System.Web.Mvc;
using System.Web;

namespace Cyvevo.Models
{
    public class Cities:HasParentBase
    {
        public override string DataFile 
        { 
            get =>"~/App_Data/cities.xml";
        }

        public override string RootElement { get => "city"; }
 
    }
}
