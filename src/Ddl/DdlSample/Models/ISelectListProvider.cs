using System.Web.Mvc;
using System.Web;
namespace Cyvevo.Models
{
    public interface ISelectListProvider
    {
        SelectList GetSelectListByParentId();

        SelectList GetSelectListByParentId(int? selectedValue);

        SelectList GetSelectListByParentId(int? selectedValue, bool AddEmpty);
    }
}
