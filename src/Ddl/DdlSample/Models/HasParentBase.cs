/*
 * Base for dropdown sources whose entries belong to a parent. Subclasses name an XML file and an
 * element, and the overloads read the matching id/name pairs, optionally put a blank entry first,
 * and wrap them in a SelectList. The two shorter overloads default to no selection and to adding
 * the blank.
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
    public abstract class HasParentBase:IHasParent 
    {
        public abstract string DataFile { get; }

        public abstract string RootElement { get; }

        public virtual SelectList GetSelectListByParentId(int parentId) 
        {
            return GetSelectListByParentId(parentId, null);
        }
        public virtual SelectList GetSelectListByParentId(int parentId, int? selectedValue)
        {
            return GetSelectListByParentId(parentId, selectedValue, true);
        }

        public virtual SelectList GetSelectListByParentId(int parentId, int? selectedValue, bool AddEmpty)
        {
            IEnumerable<KeyValuePair<string, string>> data = this.GetData(parentId);
            // ToList runs the lazy query, which loads the file, and produces the mutable list that
            // AddEmpty needs.
            var list = data.ToList();
            if (AddEmpty)
            {
                RepositoryHelper.AddEmpty(list);
            }
            return RepositoryHelper.GetSelectList(list, selectedValue);
        }


        public IEnumerable<KeyValuePair<string, string>> GetData(int parentId) 
        {
            // Requires HttpContext.Current; the file is read again on every call.
            string path = HttpContext.Current.Server.MapPath(this.DataFile);

            // Compares the attributes as text, so parentId 3 matches parentId="3" but not "03";
            // the query runs only when it is enumerated.
            var data =
                XElement.Load(path)
                  .Elements(RootElement)
                  .Where(c => c.Attribute("parentId").Value == parentId.ToString())
                  .Select(c => new KeyValuePair<string, string>
                      (
                          c.Attribute("id").Value,
                          c.Attribute("name").Value
                      )
                  );

            return data;
        }

    }

}
