/*
 * Base for dropdown sources that have no parent. Subclasses name an XML file and an element, and
 * every matching child element's id and name become an option, with a blank first entry unless
 * AddEmpty is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Xml.Linq;
using System.Collections;
using System.Web;

namespace Cyvevo.Models
{
    public abstract class SelectListProviderBase : ISelectListProvider
    {
        public abstract string DataFile { get; }

        public abstract string RootElement { get; }
 

        public SelectList GetSelectList()
        {
            return GetSelectList(null);
        }
        /// <summary>
        /// By default nothing is selected and a blank entry is added.
        /// </summary>
        public SelectList GetSelectList(int? selectedValue)
        {
            return GetSelectList(selectedValue, true);
        }

        public SelectList GetSelectList(int? selectedValue, bool AddEmpty)
        {
            // Requires HttpContext.Current and reads the file again on each call.
            string path = HttpContext.Current.Server.MapPath(this.DataFile);

            IEnumerable<KeyValuePair<string, string>> data =
                XElement.Load(path)
                  .Elements(RootElement)
                  .Select(c => new KeyValuePair<string, string>
                      (
                          c.Attribute("id").Value,
                          c.Attribute("name").Value
                      )
                  );
            // Turns the query into the list that AddEmpty inserts into.
            var list = data.ToList();
            if (AddEmpty)
            {
                RepositoryHelper.AddEmpty(list);
            }
            return RepositoryHelper.GetSelectList(list, selectedValue);
        }

    }
}
