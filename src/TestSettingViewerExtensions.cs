/*
 * Extension helpers for result grids. They write grid text and per-cell verdicts into an XML
 * result record and read the text back by row position, and they clear cells and normalise typed
 * numbers during editing. They also colour a tab's text from its grid's verdicts and lay out a
 * table of controls. Verdicts travel in each cell's Tag: 1 means pass, 0 means fail and a null Tag
 * means never judged. Save and load share one layout: TestResult, then Columns with one Column per
 * header, then Results with one Result per row whose colN attributes hold cell text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;


namespace MivoZa
{
    public static class TestSettingViewerExtensions
    {
        /// <summary>
        /// Adds to xmlRoot one result record holding a single TestResult for the grid, and returns
        /// true. Column 0 text becomes each Result's name and must not be null. Cells with a null
        /// Value get neither colN nor verdictN, so a later load blanks them.
        /// </summary>
        public static bool SaveTestResultTable1(this ITestSettingViewer viewer
            , DataGridView dataGridView
            , ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot
            , Dictionary<string, string> settings = null)
        {
            // Commits any pending edit so the text being typed is included.
            dataGridView.EndEdit();

            XmlElement resultRecord = controller.CreateTestResultNode(xmlDoc);

            XmlElement testResult = xmlDoc.CreateElement("TestResult");
            resultRecord.AppendChild(testResult);

            if (settings != null)
            {
                testResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));
            }

            // add columns
            XmlElement columns = xmlDoc.CreateElement("Columns");
            for (int j = 0; j < dataGridView.ColumnCount; ++j)
            {
                XmlElement column = xmlDoc.CreateElement("Column");
                column.SetAttribute("name", dataGridView.Columns[j].HeaderText);
                columns.AppendChild(column);
            }
            testResult.AppendChild(columns);

            // add results
            XmlElement results = xmlDoc.CreateElement("Results");
            for (int i = 0; i < dataGridView.RowCount; ++i)
            {
                XmlElement result = xmlDoc.CreateElement("Result");
                result.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());
                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
                    if (cell.Value != null)
                    {
                        result.SetAttribute("col" + j.ToString(), cell.Value.ToString());
                        // A cell with no Tag, meaning it was never judged, or with no value, is
                        // written as "True" here. SaveTestResultTable2 omits the verdict instead.
                        result.SetAttribute("verdict" + j.ToString(), ((cell.Tag == null) || (cell.Value.ToString() == "") || ((int)cell.Tag == 1)) ? "True" : "Fail");
                    }
                }
                results.AppendChild(result);
            }

            testResult.AppendChild(results);

            // The record joins the document only after it is fully built.
            xmlRoot.AppendChild(resultRecord);

            return true;
        }

        /// <summary>
        /// Works like SaveTestResultTable1, but puts one TestResult per grid into a single record.
        /// Each is titled by its grid's Tag, which must be a string and is the key
        /// LoadTestResultTable2 matches on. Settings, when given, are copied into every TestResult.
        /// </summary>
        public static bool SaveTestResultTable2(this ITestSettingViewer viewer
            , DataGridView[] dataGridViews, ITestController controller
            , XmlDocument xmlDoc, XmlNode xmlRoot
            , Dictionary<string, string> settings = null)
        {
            XmlElement resultRecord = controller.CreateTestResultNode(xmlDoc);

            for (int i = 0; i < dataGridViews.Length; ++i)
            {
                XmlElement testResult = xmlDoc.CreateElement("TestResult");
                testResult.SetAttribute("title", (string)dataGridViews[i].Tag);
                if (settings != null)
                {
                    testResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));
                }
                resultRecord.AppendChild(testResult);

                DataGridView dataGridView = dataGridViews[i] as DataGridView;

                dataGridView.EndEdit();

                // add columns
                XmlElement columns = xmlDoc.CreateElement("Columns");
                for (int j = 0; j < dataGridView.ColumnCount; ++j)
                {
                    XmlElement column = xmlDoc.CreateElement("Column");
                    column.SetAttribute("name", dataGridView.Columns[j].HeaderText);
                    columns.AppendChild(column);
                }
                testResult.AppendChild(columns);

                // add results
                XmlElement results = xmlDoc.CreateElement("Results");
                for (int k = 0; k < dataGridView.RowCount; ++k)
                {
                    XmlElement result = xmlDoc.CreateElement("Result");
                    result.SetAttribute("name", dataGridView.Rows[k].Cells[0].Value.ToString());
                    for (int j = 1; j < dataGridView.ColumnCount; ++j)
                    {
                        DataGridViewCell cell = dataGridView.Rows[k].Cells[j];
                        if (cell.Value != null)
                        {
                            result.SetAttribute("col" + j.ToString(), cell.Value.ToString());
                            // Writes a verdict only for judged, non-empty cells: Tag 1 gives
                            // "True" and any other number gives "Fail".
                            if (cell.Tag != null && cell.Value.ToString() != "")
                            {
                                result.SetAttribute("verdict" + j.ToString(), ((int)cell.Tag == 1) ? "True" : "Fail");
                            }
                        }
                    }
                    results.AppendChild(result);
                }

                testResult.AppendChild(results);
            }

            xmlRoot.AppendChild(resultRecord);

            return true;
        }


        /// <summary>
        /// Fills cells from the saved Result elements in document order. The n-th Result goes to
        /// row n, whatever its name, so the grid must already have at least as many rows. A missing
        /// colN attribute yields an empty string, which clears that cell. Verdicts are not
        /// restored; they come from revalidation, which the given verdict, if any, runs on every
        /// data cell once all are filled.
        /// </summary>
        public static bool LoadTestResultTable1(this ITestSettingViewer viewer
            , DataGridView dataGridView
            , ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot
            , Action<DataGridViewCell> verdict = null)
        {
            dataGridView.EndEdit();

            // Takes Result elements from every TestResult under xmlRoot, so with several
            // TestResult children their rows follow one another and fill grid rows in that order.
            XmlNodeList resultRows = xmlRoot.SelectNodes("./TestResult/Results/Result");

            if (resultRows == null)
            {
                return true;
            }

            int i = 0;
            foreach (XmlElement resultRow in resultRows)
            {
                for (int j = 1; j < dataGridView.ColumnCount; j++)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
                    string colValue = resultRow.GetAttribute("col" + j.ToString());
                    cell.Value = resultRow.GetAttribute("col" + j.ToString());
                }
                i++;
            }
            if (verdict != null)
            {
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    for (int j = 1; j < row.Cells.Count; j++)
                    {
                        verdict(row.Cells[j]);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// For each grid, reads only the TestResult whose title equals that grid's Tag and fills
        /// its rows by position from row 0, as LoadTestResultTable1 does. A grid with no matching
        /// title is left unchanged. No verdicts are written or rerun here.
        /// </summary>
        public static bool LoadTestResultTable2(this ITestSettingViewer viewer
            , DataGridView[] dataGridViews, ITestController controller
            , XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int i = 0; i < dataGridViews.Length; i++)
            {
                DataGridView dataGridView = dataGridViews[i];

                dataGridView.EndEdit();

                string xPath = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", (string)dataGridViews[i].Tag);

                XmlNodeList resultRows = xmlRoot.SelectNodes(xPath);
                if (resultRows != null)
                {
                    int j = 0;
                    foreach (XmlElement resultRow in resultRows)
                    {
                        for (int k = 1; k < dataGridView.ColumnCount; k++)
                        {
                            DataGridViewCell cell = dataGridView.Rows[j].Cells[k];
                            string colValue = resultRow.GetAttribute("col" + k.ToString());
                            cell.Value = resultRow.GetAttribute("col" + k.ToString());
                        }
                        j++;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the text of the first Setting, in document order across all TestResult elements,
        /// whose name attribute equals key, or null when none exists.
        /// </summary>
        public static string LoadTestResultSetting(this XmlNode xmlRoot, string key)
        {
            XmlNode setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"" + key + "\"]");
            if (setting == null)
            {
                return null;
            }

            return setting.InnerText;
        }

        /// <summary>
        /// Blanks every cell except column 0 and drops its Tag, so the save methods and
        /// DrawTabControlByVerdict treat it as empty and unjudged.
        /// </summary>
        public static void ClearTestResultTable1(this DataGridView dataGridView)
        {
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int index = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (index != 0)
                    {
                        cell.Value = "";
                        cell.Tag = null;
                    }
                    ++index;
                }
            }
        }

        /// <summary>
        /// CellValidating helper that rewrites the editing TextBox with the parsed number in the
        /// current culture's default form, such as "1.50" to "1.5", or with failDefault when the
        /// text does not parse. Column 0 and empty text are left alone, and validation is never
        /// cancelled.
        /// </summary>
        public static void ValidateDataGridViewCellDouble(this object sender, DataGridViewCellValidatingEventArgs e, string failDefault = "")
        {
            if (e.ColumnIndex == 0)
            {                // Don't try to validate the 'row' header cells.
                return;
            }
            if (e.FormattedValue.ToString() == "") { return; }

            // Nothing is rewritten when the editor is not a TextBox.
            TextBox txt = (sender as DataGridView).EditingControl as TextBox;
            if (txt != null)
            {
                double colValue;
                if (double.TryParse(e.FormattedValue.ToString(), out colValue))
                {
                    txt.Text = colValue.ToString();
                }
                else
                {
                    txt.Text = failDefault;
                }
            }
        }

        /// <summary>
        /// Same flow, but negative numbers become "0" and others are cut toward zero by the int
        /// cast: "3.9" becomes "3" and "-2" becomes "0". Parsing goes through double so decimal
        /// input is accepted.
        /// </summary>
        public static void ValidateDataGridViewCellNonNegativeInt(this object sender, DataGridViewCellValidatingEventArgs e, string failDefault = "")
        {
            if (e.ColumnIndex == 0)
            {                // Don't try to validate the 'row' header cells.
                return;
            }
            if (e.FormattedValue.ToString() == "") { return; }

            // Confirm that the cell is an integer.
            TextBox txt = (sender as DataGridView).EditingControl as TextBox;
            if (txt != null)
            {
                double colValue;
                if (double.TryParse(e.FormattedValue.ToString(), out colValue))
                {
                    if (colValue < 0)
                    {
                        txt.Text = "0";
                        return;
                    }
                    txt.Text = ((int)colValue).ToString();
                }
                else
                {
                    txt.Text = failDefault;
                }
            }
        }


        /// <summary>
        /// Same flow, keeping fractions: "-0.5" becomes "0", "2.50" becomes "2.5", and non-numeric
        /// text becomes failDefault.
        /// </summary>
        public static void ValidateDataGridViewCellNonNegativeFloat(this object sender, DataGridViewCellValidatingEventArgs e, string failDefault = "")
        {
            if (e.ColumnIndex == 0)
            {                // Don't try to validate the 'row' header cells.
                return;
            }
            if (e.FormattedValue.ToString() == "") { return; }

            TextBox txt = (sender as DataGridView).EditingControl as TextBox;
            if (txt != null)
            {
                double colValue;
                if (double.TryParse(e.FormattedValue.ToString(), out colValue))
                {
                    if (colValue < 0)
                    {
                        txt.Text = "0";
                    }
                    else
                    {
                        txt.Text = colValue.ToString();
                    }
                }
                else
                {
                    txt.Text = failDefault;
                }
            }
        }

        /// <summary>
        /// Moves the current cell from column 0 to column 1 of the same row. The move is queued
        /// with BeginInvoke so it runs after the grid finishes handling the current event rather
        /// than inside it. sender must be a DataGridView.
        /// </summary>
        public static void DisableColumn0Selection(this object sender, DataGridViewCellEventArgs e
            , UserControl viewer)
        {
            var dataGridView = sender as DataGridView;
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                viewer.BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        /// <summary>
        /// Owner-draw handler for one tab. It fills the background, white when selected and light
        /// gray otherwise, then draws the tab's text in a colour taken from dataGridView. The text
        /// is red when any non-empty data cell has Tag 0, green when no data cell is empty and none
        /// failed, and black otherwise.
        /// </summary>
        public static void DrawTabControlByVerdict(this DrawItemEventArgs e, TabControl tabControl, DataGridView dataGridView)
        {
            // 繪製Tab標頭文字
            int index = e.Index;
            Rectangle tabrect = tabControl.GetTabRect(index);

            // 设置背景色
            using (SolidBrush backgroundBrush = new SolidBrush(
                (e.State & DrawItemState.Selected) == DrawItemState.Selected     // 设置选中、非选中不同的背景色
                ? Color.White                                                    //选中的背景色
                : Color.FromArgb(240, 240, 240)))                                //未选中的背景色
            {
                e.Graphics.FillRectangle(backgroundBrush, tabrect);
            }


            // cellNumb counts empty data cells, and any empty cell rules out green. A filled cell
            // with a null Tag counts neither way.
            int cellNumb = 0;
            bool fail = false;
            foreach (DataGridViewRow r in dataGridView.Rows)
            {
                // The first failing cell ends both loops; the empty count no longer matters once
                // red is chosen.
                if (fail) break;
                foreach (DataGridViewCell cell in r.Cells)
                {
                    if (cell == null) continue;
                    if (cell.ColumnIndex == 0) continue;
                    if (cell.Value == null || cell.Value.ToString() == "")
                    {
                        cellNumb++;
                        continue;
                    }
                    if (cell.Tag != null)
                    {
                        if ((int)cell.Tag == 0)
                        {
                            fail = true;
                            break;
                        }
                    }
                }
            }

            Color tabTextColor = Color.Black;

            if (fail)
            {
                tabTextColor = Color.Red;
            }
            else
            {
                if (cellNumb == 0)
                {
                    tabTextColor = Color.Green;
                }
            }

            // 绘制Tab文字
            TextRenderer.DrawText(e.Graphics, tabControl.TabPages[index].Text, e.Font, tabrect, tabTextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);


        }

        /// <summary>
        /// Lays out ctrls from initPos with ctrls[i] as a screen row and ctrls[i][k] as its k-th
        /// column. Every inner array needs at least ctrls[0].Length entries. Null entries are
        /// skipped but still take up their row and column space.
        /// </summary>
        public static void TurnWindowsControlGridLocation(Control[][] ctrls, Point initPos, int spacingW = 1, int spacingH = 2)
        {
            int row = ctrls.Length;
            int col = ctrls[0].Length;


            // rowHeights gets, for each inner index k, the widest control at that index; it sets
            // the X step between screen columns.
            List<int> rowHeights = new List<int>();
            for (int r = 0; r < col; r++)
            {
                int maxWidth = 0;
                for (int c = 0; c < row; c++)
                {
                    if (ctrls[c][r] != null)
                    {
                        maxWidth = Math.Max(maxWidth, ctrls[c][r].Size.Width);
                    }
                }
                rowHeights.Add(maxWidth);
            }

            // colWidths gets, for each outer index, the tallest control in that screen row; it
            // sets the Y step between rows.
            List<int> colWidths = new List<int>();
            for (int c = 0; c < row; c++)
            {
                int maxHeight = 0;
                for (int r = 0; r < col; r++)
                {
                    if (ctrls[c][r] != null)
                    {
                        maxHeight = Math.Max(maxHeight, ctrls[c][r].Size.Height);
                    }
                }
                colWidths.Add(maxHeight);
            }



            int currentX = initPos.X;

            // 设置每一列的控件位置
            for (int r = 0; r < col; r++)
            {
                int currentY = initPos.Y;

                for (int c = 0; c < row; c++)
                {
                    if (ctrls[c][r] != null)
                    {
                        // Centres the control vertically in its row band: in a 30-pixel band a
                        // 20-pixel control sits (30-20)/2 = 5 pixels down. Within its column it
                        // stays left-aligned.
                        Point loc = new Point(currentX, currentY + (colWidths[c] - ctrls[c][r].Height) / 2);
                        ctrls[c][r].Location = loc;
                    }
                    currentY += colWidths[c] + spacingH;
                }
                // Example: with column widths 80 and 60 and spacingW 1, the second column starts
                // at initPos.X + 81.
                currentX += rowHeights[r] + spacingW;
            }

        }

        /// <summary>
        /// Parses only the first 10 characters of a plain decimal whose separator lies within them,
        /// so "1.234567891234" is read as 1.23456789. Exponent forms and longer integer parts are
        /// parsed whole. A null Value or a non-numeric prefix throws.
        /// </summary>
        public static double GetCellDouble(this DataGridViewCell cell)
        {
            string val = cell.Value.ToString();
            // The separator comes from the current culture, so where that separator is a comma, a
            // string written with a dot is parsed whole.
            int sepIndex = val.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, StringComparison.Ordinal);
            if (val.Length > 10 && val.IndexOfAny(new[] { 'E', 'e' }) < 0 && sepIndex >= 0 && sepIndex < 10)
            {
                val = val.Substring(0, 10);
            }
            return double.Parse(val);
        }
    }
}
