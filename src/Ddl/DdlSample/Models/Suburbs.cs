/*
 * Supplies suburb options from the suburb elements in suburbs.xml, filtered by parent id.
 */
using System.Web.Mvc;
using System.Web;

namespace Cyvevo.Models
{
    public class Suburbs:HasParentBase
    {
        public override string DataFile 
        { 
            get =>"~/App_Data/suburbs.xml";
        }

        public override string RootElement { get => "suburb"; }
 
    }
}
