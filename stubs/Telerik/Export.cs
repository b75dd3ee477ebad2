// Stand-in for Telerik UI for WinForms: spread export of a RadGridView to a real .xlsx (written with MiniExcel).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.Export
{
    public enum HiddenOption { DoNotExport, ExportAlways, ExportAsHidden }
    public interface ISpreadExportRenderer { }
    public class SpreadExportRenderer : ISpreadExportRenderer { }

    public class GridViewSpreadExport
    {
        readonly RadGridView grid;
        public GridViewSpreadExport(RadGridView grid) { this.grid = grid; }
        public bool ExportVisualSettings { get; set; }
        public bool ExportHierarchy { get; set; }
        public string SheetName { get; set; } = "Sheet1";
        public HiddenOption HiddenColumnOption { get; set; } = HiddenOption.DoNotExport;

        // Visible columns (by header text) and rows in view order; a group header row carries its text in the first column.
        public void RunExport(string fileName, ISpreadExportRenderer renderer)
        {
            var hidden = grid.HiddenByGrouping();
            // In this stub ExportAlways and ExportAsHidden both write hidden columns as ordinary
            // visible ones, while Telerik marks them hidden under ExportAsHidden.
            var cols = grid.Columns.Where(c => HiddenColumnOption != HiddenOption.DoNotExport || (c.IsVisible && !hidden.Contains(c.Name))).ToList();
            var table = new DataTable(SheetName);
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var c in cols)
            {
                string h = string.IsNullOrEmpty(c.HeaderText) ? c.Name : c.HeaderText, name = h;
                for (int i = 2; !used.Add(name); i++) name = h + " " + i;
                table.Columns.Add(name, typeof(object));
            }
            foreach (var r in grid.ViewOrder(false))
            {
                var values = new object[cols.Count];
                if (r is GridViewGroupRowInfo g) { if (values.Length > 0) values[0] = g.HeaderText; }
                else for (int i = 0; i < cols.Count; i++) { var v = r.GetValue(cols[i]); values[i] = v is DBNull ? null : v; }
                table.Rows.Add(values);
            }
            // The renderer argument, ExportVisualSettings and ExportHierarchy are ignored here,
            // whereas Telerik uses them for the export.
            MiniExcelLibs.MiniExcel.SaveAs(fileName, table, sheetName: SheetName, excelType: MiniExcelLibs.ExcelType.XLSX, overwriteFile: true);
        }
    }
}
