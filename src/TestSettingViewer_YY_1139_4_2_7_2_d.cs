/*
 * Shows a one-row grid where the user enters a reference value in column 1 and a measured value in
 * column 2, and colours the measured value by whether it lies within 10% below the reference.
 * Values are checked as numbers while being typed, and each finished edit re-runs the verdict.
 * Loading saved results re-runs it for every cell. Each verdict is stored in the cell's Tag as 1
 * or 0 and drawn in black or red.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_YY_1139_4_2_7_2_d : UserControl, ITestSettingViewer
	{
		public TestSettingViewer_YY_1139_4_2_7_2_d()
		{
			InitializeComponent();
			InitDataGridView();
		}

		public bool IsRef
		{
			// True only when the current cell is in the reference column, index 1; false when no
			// cell is current.
			get { return dataGridView.CurrentCell == null ? false : dataGridView.CurrentCell.ColumnIndex == 1; }
		}

		public bool SaveTestResult(ITestController              controller,
		                           XmlDocument                  xmlDoc,
		                           XmlNode                      xmlRoot)
		{
			return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
		}


		public bool LoadTestResult(ITestController controller,
		                           XmlDocument     xmlDoc,
		                           XmlNode         xmlRoot)
		{
			if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
			{
				return false;
			}

			// recalculate all
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					CalculateVerdict(cell);                    
				}		
            }
			return true;
		}


		public void ClearAll()
		{
			TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
		}



		public void CheckLicense()
		{
		}

		public void RecalculateLayout()
		{
			int totalHeight = dataGridView.ColumnHeadersHeight;

			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				totalHeight += row.Height;
			}
			// The control height is the header height plus every row's height plus 2, so it fits
			// the grid exactly.
			Height = totalHeight + 2;
		}

		private void InitDataGridView()
		{
			string[] ColHeaders = { "导联I峰谷值(mV)", "200 ms", "20 ms" };

			for (int row = 0; row < ColHeaders.Length; row++)
			{
				dataGridView.Columns.Add("col" + ColHeaders[row], ColHeaders[row]);
				dataGridView.Columns[row].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				// With weights 1.2, 0.8 and 0.8, the label column takes 1.2/2.8, about 43% of the
				// fill width.
				dataGridView.Columns[row].FillWeight   = row == 0 ? 1.2f : 0.8f;
				dataGridView.Columns[row].SortMode     = DataGridViewColumnSortMode.NotSortable;
			}
			dataGridView.Columns[0].ReadOnly = true;

			dataGridView.Rows.Add(new Object[] { "峰谷值幅度" });

			dataGridView.Columns[0].ReadOnly = true;
			dataGridView.Columns[0].Resizable = DataGridViewTriState.False;
		}

		private void CalculateVerdict(DataGridViewCell cell)
		{
			// Column 1 goes on even when empty, so clearing the reference still refreshes the
			// cells that depend on it.
			if (cell.ColumnIndex == 0 || (cell.ColumnIndex != 1 && (cell.Value == null || cell.Value.ToString() == "")))
			{
				return;
			}

			if (cell.ColumnIndex == 1)
			{
				// recalculate verdicts of 200 ms and 20 ms
				for (int col = 2; col < dataGridView.ColumnCount; col++)
				{
					CalculateVerdict(dataGridView[col, 0]);
                }
				return;
            }

			DataGridViewCell cellRefVal = dataGridView[1, 0];
			// With no reference there is nothing to compare, so the value counts as a pass.
			if (cellRefVal.Value == null || cellRefVal.Value.ToString() == "")
			{
				cell.Style.ForeColor  = Color.Black;
				cell.Tag              = 1;               
				return;
            }
            double refVal = Double.Parse(cellRefVal.Value.ToString());
            double value = Double.Parse(cell.Value.ToString());
            // With reference 1.0, values from 0.9 to 1.0 pass, 0.95 is black with Tag 1, and both
            // 0.85 and 1.05 are red with Tag 0.
            bool verdict = value <= refVal && value >= refVal * (1 - 0.1);
            cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
            cell.Tag = verdict ? 1 : 0;
        }

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, ""); 
        }

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
		}

		private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dataGridView.CurrentCell == null)
			{
				return;
			}

			CalculateVerdict(dataGridView.CurrentCell);
		}
	}
}
