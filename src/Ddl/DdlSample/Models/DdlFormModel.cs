/*
 * Describes one rendered dropdown: its name, the name of its key configuration, its options and an
 * onchange script that reloads dependent dropdowns. The factory methods build the options either
 * from a parent-filtered source or from a ready list, and attach the script only when child ids
 * are given.
 */
using System;
using System.Text;
using System.Web.Mvc;
using System.Web;

namespace Cyvevo.Models
{
    public class DdlFormModel
    {
        /// <summary>
        /// Accumulated JavaScript for the onchange attribute; it stays null when the dropdown has
        /// no children.
        /// </summary>
        string _onchange;

        public DdlFormModel()
        {
        }

        public DdlFormModel(string ddlKeyConfig, string ddlName, SelectList ddlData)
        {
            DdlKeyConfig = ddlKeyConfig;
            DdlName = ddlName;
            DdlData = ddlData;
        }

        public string DdlKeyConfig { get; set; }

        public string DdlName { get; set; }

        public SelectList DdlData { get; set; }

        public object HtmlAttributes
        {
            get
            {
                
                // Null instead of an object means the dropdown renders without an onchange
                // attribute.
                if (!string.IsNullOrEmpty(_onchange))
                    return new { onchange = _onchange };
                else return null;
            } 
        }

        /// <summary>
        /// childIds: 1,2,3,4 first is current child
        /// childKey: all child's key are same
        /// </summary>
        public void SetChilds(string childIds, string childKey) 
        {
            // For DdlKeyConfig "Ddl_Keys_Address", childIds "City,Suburb,Street" and childKey
            // "Ddl_City": grandChildIds is "Suburb,Street", and the script clears Suburb and
            // Street, then calls GetChilds with 'City', 'Ddl_City' and 'Suburb,Street'.
            if (childIds != null && childIds.Length > 0)
            {
                string[] allChildId = childIds.Split(',');

                string grandChildIds = null;
                int index = childIds.IndexOf(",");
                if (index > -1) grandChildIds = childIds.Substring(index + 1);

                StringBuilder sb = new StringBuilder();
                // Starts at 1, so only the ids after the first child are cleared; the first id is
                // passed to GetChilds instead.
                for (int i = 1; i < allChildId.Length; i++)
                {
                    // Each value is JavaScript-string encoded so that quotes inside it stay within
                    // its single-quoted literal.
                    sb.AppendFormat("ClearChilds('{0}');", HttpUtility.JavaScriptStringEncode(allChildId[i]));
                }
                sb.AppendFormat("GetChilds(this.id, '{0}', '{1}', '{2}', '{3}');",
                                      HttpUtility.JavaScriptStringEncode(DdlKeyConfig),
                                      HttpUtility.JavaScriptStringEncode(allChildId[0]),
                                      HttpUtility.JavaScriptStringEncode(childKey),
                                      HttpUtility.JavaScriptStringEncode(grandChildIds));
                // Repeated calls append, so each call's script runs in turn.
                if (this._onchange == null) _onchange = sb.ToString();
                else _onchange += sb.ToString();
            }
        }


        /// <summary>
        /// Asks hasParent for the options under parentId, then adds the child script when childIds
        /// is not empty.
        /// </summary>
        public static DdlFormModel CreateInstance(string ddlKeyConfig, string ddlName, IHasParent hasParent,
                                                 int parentId, int? selectedValue,
                                                 string childIds, string childKey)
        {
            var list = hasParent.GetSelectListByParentId(parentId, selectedValue);
            var model = new DdlFormModel(ddlKeyConfig, ddlName, list);
            if (!string.IsNullOrEmpty(childIds))
            {
                model.SetChilds(childIds, childKey);
            }
            return model;
        }

        public static DdlFormModel CreateInstance(string ddlKeyConfig, string ddlName, IHasParent hasParent,
                                                 int parentId, int? selectedValue)
        {
            return CreateInstance(ddlKeyConfig, ddlName, hasParent, parentId, selectedValue, null,null);
        }

        /// <summary>
        /// Used for a top-level list that has no parent, such as the countries.
        /// </summary>
        public static DdlFormModel CreateInstance(string ddlKeyConfig, string ddlName,
                                                 SelectList selectList, string childIds, string childKey)
        {
            var model = new DdlFormModel(ddlKeyConfig, ddlName, selectList);
            if (!string.IsNullOrEmpty(childIds))
            {
                model.SetChilds(childIds, childKey);
            }
            return model;
        }
    }
}
