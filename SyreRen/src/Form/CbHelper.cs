using System.Windows.Forms;

namespace SyreRen.Form
{
    public static class CbHelper
    {
        /// <summary>
        /// Binds the list; the same list object is kept in cb.Tag.
        /// </summary>
        public static void BindCb(ComboBox cb, object data, string valueMember, string displayMember)
        {
            cb.DisplayMember = displayMember;
            cb.ValueMember = valueMember;
            cb.DataSource = data;
            cb.Tag = data;
        }
    }
}
