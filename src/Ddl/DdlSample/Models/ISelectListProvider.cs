/*
 * Contract for unfiltered dropdown sources, with an optional selected value and blank entry.
 */
using System.Web.Mvc;
using System.Web;
namespace Cyvevo.Models
{
    public interface ISelectListProvider
    {
        SelectList GetSelectList();

        SelectList GetSelectList(int? selectedValue);

        SelectList GetSelectList(int? selectedValue, bool AddEmpty);
    }
}
