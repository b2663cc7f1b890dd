/*
 * Shared helpers that turn key/value pairs into SelectLists and put a blank option first.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Collections;

namespace Cyvevo.Models
{
    public static class RepositoryHelper
    {
        public static SelectList GetSelectList(IEnumerable<KeyValuePair<string, string>> values, int? selectedValue) 
        {
            SelectList list;
            if (selectedValue.HasValue)
            {
                // Key becomes each option's value and Value its text; a selectedValue of 2 marks
                // the option whose key is "2".
                list = new SelectList(values, "Key", "Value", selectedValue);
            }
            else
            {
                list = new SelectList(values, "Key", "Value");
            }
            return list;
        }

        public static void AddEmpty(List<KeyValuePair<string, string>> list) 
        {
            // Changes the caller's list so that the blank entry is the first option.
            list.Insert(0, new KeyValuePair<string, string>("", ""));
        }
    }
}
