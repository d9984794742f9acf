/*
 * Extension methods save and restore a DataGrid's column widths and visibility under a key in the
 * main model's config. Each column is identified by a non-blank string Tag, or else by "Col" plus
 * its position, and both methods must build keys the same way. SaveConfig writes the config at
 * once; LoadConfig applies a saved layout only when the column count matches.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;
using System.Linq;

namespace CupManagerApp
{
    public static class Extends
    {
        public static void SaveConfig(this DataGrid dataGrid, string key)
        {
            ColumnsConfig cc = new ColumnsConfig();
            cc.Key = key;
            int i = 0;
            foreach (var col in dataGrid.Columns)
            {
                string ckey = "Col" + i;
                if (col.Tag is string tag)
                    if (!string.IsNullOrWhiteSpace(tag))
                        ckey = tag;
                // Visibility is stored as 1 or 0 and read back by comparing with 1.
                cc.Columns.Add(new ColumnConfig() { Key = ckey, Width = col.Width.DisplayValue, Visible = (col.IsVisible ? 1 : 0) });
                i++;
            }
            ViewModelBase.MainModelS.Config.SetColumnsConfig(cc);
            ViewModelBase.MainModelS.Config.SaveConfig();
        }

        public static void LoadConfig(this DataGrid dataGrid, string key)
        {

            ColumnsConfig? cfg = ViewModelBase.MainModelS?.Config?.GetColumnsConfig(key);
            // When the grid's column count differs from the saved one, nothing is applied, so a
            // layout saved for other columns is ignored as a whole.
            if (cfg != null && dataGrid.Columns.Count == cfg.Columns.Count)
            {
                int i = 0;
                foreach (var col in dataGrid.Columns)
                {
                    string ckey = "Col" + i;
                    if (col.Tag is string tag)
                        if (!string.IsNullOrWhiteSpace(tag))
                            ckey = tag;

                    // The first entry with the key wins, so columns sharing a tag all take the
                    // same saved settings.
                    var item = cfg.Columns.Where((a) => a.Key == ckey).FirstOrDefault();
                    if (item != null)
                    {
                        // Visibility and width are restored; a hidden column is stored with
                        // width 0 and keeps its width.
                        col.IsVisible = item.Visible == 1;
                        if (item.Width > 0)
                        {
                            col.Width = new DataGridLength(item.Width);
                        }
                    }
                    i++;
                }
            }
        }
    }
}
