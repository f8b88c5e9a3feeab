/*
 * Shows service records in a DataGrid through an extension method, or clears the grid and alerts
 * the user when there are none.
 */
using PopFormDemo.PopDataWs;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PopFormDemo.CusControl
{
    public static class CommonUtility
    {
        public static void BindDataGrid(this ObservableCollection<PopDataWs.PopFormClass> list, DataGrid dgPop)
        {
            if (list.Count > 0)
            {
                // Only ID and NAME are copied into new objects, lazily, as the grid enumerates
                // them.
                dgPop.ItemsSource = list.Select(p => new PopFormClass { ID = p.ID, NAME = p.NAME });
            }
            else
            {
                dgPop.ItemsSource = null;
                MessageBox.Show("No Records!!");
            }

        }
    }

}
