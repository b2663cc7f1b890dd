/*
 * Supplies street options from the street elements in streets.xml, filtered by parent id.
 */
using System.Web.Mvc;
using System.Web;

namespace Cyvevo.Models
{
    public class Streets:HasParentBase
    {
        public override string DataFile 
        { 
            get =>"~/App_Data/streets.xml";
        }

        public override string RootElement { get => "street"; }
 
    }
}
