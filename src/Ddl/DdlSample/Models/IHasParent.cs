/*
 * Contract for dropdown sources filtered by parent id, with an optional selected value and blank
 * entry.
 */
using System.Web.Mvc;

namespace Cyvevo.Models
{
    public interface IHasParent
    {
        SelectList GetSelectListByParentId(int parentId);

        SelectList GetSelectListByParentId(int parentId, int? selectedValue);

        SelectList GetSelectListByParentId(int parentId, int? selectedValue, bool AddEmpty);
    }
}
