/*
 * Binds dictionary entries to a CheckedListBox, showing DictLabel and storing DictValue, and can
 * pre-check and select one item.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GarvedexEntity;

namespace SyreRen.Form
{
    public static class ChkHelper
    {
        public static void BindChkList(CheckedListBox chk, IList<DicEntity> data, int checkIndex, ItemCheckEventHandler onItemCheck)
        {
            chk.DataSource = data;
            chk.DisplayMember = "DictLabel";
            chk.ValueMember = "DictValue";
            // An index outside the list checks nothing.
            if (checkIndex >= 0 && checkIndex < chk.Items.Count)
            {
                chk.SetItemChecked(checkIndex, true);
                chk.SelectedIndex = checkIndex;
            }
            // The handler is attached after the pre-check, so that check does not fire
            // onItemCheck.
            chk.ItemCheck += onItemCheck;
        }
    }
}
