/*
 * A table control wraps a DataGridView, exposed as a public field, and fills it from lists or from
 * strings split on '^'. A row becomes current through a cell click, which raises RowClicked, or
 * through ScrollDataGridView, which does not. Both set SelectedRowIndex and refill RowValues with
 * that row's cell texts. Removal and edits work on indexes, and each method treats a bad index in
 * its own way: a message box, an exception, or nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElvaVia
{
    public class TableUserControl : UserControl
    {
        public DataGridView dataGridView;
        /// <summary>
        /// Carries the clicked row index and the same list instance that is stored in RowValues.
        /// </summary>
        public class RowClickEventArgs : EventArgs
        {
            public int RowIndex { get; }
            public List<string> RowValues { get; }

            public RowClickEventArgs(int rowIndex, List<string> rowValues)
            {
                RowIndex = rowIndex;
                RowValues = rowValues;
            }
        }
        // Yeni olay tanımlayın
        public event EventHandler<RowClickEventArgs> RowClicked;
        /// <summary>
        /// Cell texts of the current row in column order, null for empty cells. A new list is made
        /// for each selection, so lists already handed out do not change later; RemoveSelectedRow
        /// leaves the list as it was.
        /// </summary>
        public List<string> RowValues { get; private set; }
        // Bir satır tıklanana ya da kaydırılana kadar -1 (seçili satır yok), RemoveSelectedRow sonrasındaki gibi
        public int SelectedRowIndex { get; private set; } = -1;
        public TableUserControl()
        {
            InitializeTable();
        }

        private void InitializeTable()
        {
            dataGridView = new DataGridView();
            dataGridView.BorderStyle = BorderStyle.Fixed3D;
            dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dataGridView.GridColor = System.Drawing.Color.Black;
            dataGridView.RowHeadersVisible = false;
            dataGridView.CellClick += MyDataGridView_CellClick;

            this.Controls.Add(dataGridView);

        }
        private void MyDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                // Tıklanan satırın indeksi
                SelectedRowIndex = e.RowIndex;
                RowValues = new List<string>();

                for (int i = 0; i < dataGridView.Columns.Count; i++)
                {
                    string value = dataGridView[i, e.RowIndex].Value?.ToString();
                    RowValues.Add(value);
                }
                // Olayı tetikle
                var eventArgs = new RowClickEventArgs(e.RowIndex, RowValues);
                RowClicked?.Invoke(this, eventArgs);
            }
        }

        /// <summary>
        /// Positions the grid inside this control; the control's own location and size are not
        /// changed.
        /// </summary>
        public void SetTableLocationAndSize(int x, int y, int width, int height)
        {
            dataGridView.Location = new System.Drawing.Point(x, y);
            dataGridView.Size = new System.Drawing.Size(width, height);
        }

        /// <summary>
        /// Replaces all columns, each with the same name and header text, and applies a white
        /// header with red bold text. Visual styles are turned off because WinForms shows custom
        /// header colours only then.
        /// </summary>
        public void AddDynamicColumns(List<string> columnNames)
        {
            dataGridView.Columns.Clear();
            foreach (string name in columnNames)
            {
                dataGridView.Columns.Add(name, name);
            }
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.White;
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Red;
            dataGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            dataGridView.EnableHeadersVisualStyles = false;

        }
        public void AddDynamicRows(List<List<string>> rowData)
        {
            // Replaces every existing row; each inner list gives one row's cells in column order.
            dataGridView.Rows.Clear(); // Mevcut satırları temizle
            foreach (var row in rowData)
            {
                // The string array is passed as the params object array, so each string fills its
                // own cell.
                dataGridView.Rows.Add(row.ToArray());
            }
        }

        public void SetHeaderAndCellColors(System.Drawing.Color headerBackColor, System.Drawing.Color headerForeColor, System.Drawing.Color cellBackColor, System.Drawing.Color cellForeColor)
        {
            // Başlık satırı için arka plan ve yazı rengi
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = headerBackColor;
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = headerForeColor;

            // Diğer satırlar için arka plan ve yazı rengi
            dataGridView.DefaultCellStyle.BackColor = cellBackColor;
            dataGridView.DefaultCellStyle.ForeColor = cellForeColor;

            dataGridView.EnableHeadersVisualStyles = false;
        }

        public void SetHeaderAndCellStyle(System.Drawing.Color headerBackColor, System.Drawing.Color headerForeColor, System.Drawing.Font headerFont, System.Drawing.Color cellBackColor, System.Drawing.Color cellForeColor, System.Drawing.Font cellFont)
        {
            // Başlık satırı için arka plan ve yazı rengi
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = headerBackColor;
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = headerForeColor;

            // Başlık satırı için font
            dataGridView.ColumnHeadersDefaultCellStyle.Font = headerFont;

            // Diğer satırlar için arka plan ve yazı rengi
            dataGridView.DefaultCellStyle.BackColor = cellBackColor;
            dataGridView.DefaultCellStyle.ForeColor = cellForeColor;

            // Diğer satırlar için font
            dataGridView.DefaultCellStyle.Font = cellFont;

            dataGridView.EnableHeadersVisualStyles = false;
        }
        /// <summary>
        /// Example: "Ad^Soyad^Yaş" makes three columns.
        /// </summary>
        public void SetColumnNamesFromString(string columnNames)
        {
            string[] splitNames = columnNames.Split('^');
            AddDynamicColumns(new List<string>(splitNames));
        }
        /// <summary>
        /// Widths are applied in column order, so "80^120" sets the first two columns. Extra widths
        /// are ignored; fewer widths than columns throw IndexOutOfRangeException, and non-numeric
        /// text throws FormatException.
        /// </summary>
        public void SetColumnWidths(string columnWidths)
        {
            int i = 0;
            string[] splitWidths = columnWidths.Split('^');

            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                column.Width = Convert.ToInt32(splitWidths[i]);
                i++;
            }

        }
        public void SetHeaderHeight(int size)
        {
            this.dataGridView.ColumnHeadersHeight = size;
        }
        public void AddSingleRow(List<string> rowData)
        {
            dataGridView.Rows.Add(rowData.ToArray());
        }
        public void AddRowFromString(string rowData)
        {
            string[] splitData = rowData.Split('^');
            // Uses the same split as the column names; each piece fills one cell.
            dataGridView.Rows.Add(splitData);
        }
        /// <summary>
        /// Throws when nothing is selected. The index is reset to -1 after a removal, so a second
        /// call throws.
        /// </summary>
        public void RemoveSelectedRow()
        {
            if (SelectedRowIndex >= 0 && SelectedRowIndex < dataGridView.Rows.Count)
            {
                dataGridView.Rows.RemoveAt(SelectedRowIndex);
                SelectedRowIndex = -1; // Seçim sıfırlanır
            }
            else
            {
                throw new InvalidOperationException("Geçerli bir seçili satır yok.");
            }
        }
        /// <summary>
        /// Out-of-range indexes and failures are ignored without a message.
        /// </summary>
        public void RemoveXRow(int x)
        {
            if (x >= 0 && x < dataGridView.Rows.Count)
            {
                try
                {
                    dataGridView.Rows.RemoveAt(x);
                }
                catch (Exception)
                {

                }
            }
        }

        public void UpdateCellValue(int rowIndex, int columnIndex, string newValue)
        {
            // Only the upper bounds are checked; when either index is too large, a message box is
            // shown and nothing changes.
            if (rowIndex < dataGridView.Rows.Count && columnIndex < dataGridView.Columns.Count)
            {
                dataGridView.Rows[rowIndex].Cells[columnIndex].Value = newValue;
            }
            else
            {
                MessageBox.Show("Geçersiz satır veya sütun indeksi!");
            }
        }
        public void UpdateRowValues(int rowIndex, List<string> newRowValues)
        {
            // The row is written only when the list has exactly one value per column.
            if (rowIndex < dataGridView.Rows.Count && newRowValues.Count == dataGridView.Columns.Count)
            {
                for (int i = 0; i < newRowValues.Count; i++)
                {
                    dataGridView.Rows[rowIndex].Cells[i].Value = newRowValues[i];
                }
            }
            else
            {
                MessageBox.Show("Geçersiz satır veya sütun indeksi veya eksik veri!");
            }
        }
        public void ClearAll()
        {
            dataGridView.Rows.Clear();
        }
        /// <summary>
        /// Returns null both for an empty cell and, after the message box, for an index that is too
        /// large.
        /// </summary>
        public string GetCellValue(int rowIndex, int columnIndex)
        {
            if (rowIndex < dataGridView.Rows.Count && columnIndex < dataGridView.Columns.Count)
            {
                return dataGridView.Rows[rowIndex].Cells[columnIndex].Value?.ToString();
            }
            else
            {
                MessageBox.Show("Geçersiz satır veya sütun indeksi!");
                return null;
            }
        }
        public void SortByColumn(int columnIndex, bool isAscending)
        {
            if (columnIndex >= 0 && columnIndex < dataGridView.Columns.Count)
            {
                System.ComponentModel.ListSortDirection direction = isAscending
                    ? System.ComponentModel.ListSortDirection.Ascending
                    : System.ComponentModel.ListSortDirection.Descending;

                // Cells hold strings, so sorting compares text: "10" comes before "9".
                dataGridView.Sort(dataGridView.Columns[columnIndex], direction);
            }
            else
            {
                throw new ArgumentOutOfRangeException(nameof(columnIndex), "Geçersiz sütun indeksi.");
            }
        }
        /// <summary>
        /// Moves the first shown row by step, clamped to the table, then selects that row and
        /// updates SelectedRowIndex and RowValues without raising RowClicked. Example: first shown
        /// row 3 and step -5 give -2, which is raised to 0.
        /// </summary>
        public void ScrollDataGridView(int step)
        {
            // Boş tabloda kaydırılacak satır yok
            if (dataGridView.RowCount == 0)
                return;
            int currentRowIndex = dataGridView.FirstDisplayedScrollingRowIndex;

            // Yeni satır indeksini hesapla
            int newRowIndex = currentRowIndex + step;

            // Sınırları aşmamak için kontrol
            if (newRowIndex < 0)
                newRowIndex = 0;
            else if (newRowIndex >= dataGridView.RowCount)
                newRowIndex = dataGridView.RowCount - 1;

            // Yeni pozisyonu ayarla
            dataGridView.FirstDisplayedScrollingRowIndex = newRowIndex;

            // Aktif satırı seçili yap
            dataGridView.ClearSelection(); // Önceki seçimleri temizle
            dataGridView.Rows[newRowIndex].Selected = true; // Yeni satırı seçili yap

            // İsteğe bağlı: Aktif satırı görünür hale getirmek
            if (newRowIndex >= dataGridView.DisplayedRowCount(true) + dataGridView.FirstDisplayedScrollingRowIndex)
            {
                // Makes the selected row the last visible one: with 10 rows visible and row 25
                // selected, row 16 is shown first.
                dataGridView.FirstDisplayedScrollingRowIndex = newRowIndex - dataGridView.DisplayedRowCount(true) + 1;
            }
            SelectedRowIndex = newRowIndex;

            RowValues = new List<string>();

            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                string value = dataGridView[i, newRowIndex].Value?.ToString();
                RowValues.Add(value);
            }
        }

    }
}
