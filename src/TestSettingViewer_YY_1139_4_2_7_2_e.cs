/*
 * Shows a one-row grid with two measured values beside a read-only label, and marks each against a
 * fixed upper limit. Column 1 passes at or below 0.1 and column 2 at or below 0.3. The verdict
 * runs after each edit and again over every cell once saved results are loaded. It is stored in
 * the cell's Tag as 1 or 0 and drawn in black or red.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_YY_1139_4_2_7_2_e : UserControl, ITestSettingViewer
	{
		public TestSettingViewer_YY_1139_4_2_7_2_e()
		{
			InitializeComponent();
			InitDataGridView();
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
			string[] ColHeaders = { "测试信号", "脉冲前后基线比位移(mV)", "脉冲终点后响应斜率(mV/s)" };

			for (int row = 0; row < ColHeaders.Length; row++)
			{
				dataGridView.Columns.Add("col" + ColHeaders[row], ColHeaders[row]);
				dataGridView.Columns[row].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dataGridView.Columns[row].FillWeight   = row == 0 ? 1.2f : 0.8f;
				dataGridView.Columns[row].SortMode     = DataGridViewColumnSortMode.NotSortable;
			}
			dataGridView.Columns[0].ReadOnly = true;

			dataGridView.Rows.Add(new Object[] { "矩形脉冲: 1 Hz, 3 mV, 脉冲宽 100ms" });

			dataGridView.Columns[0].ReadOnly = true;
			dataGridView.Columns[0].Resizable = DataGridViewTriState.False;
		}

		private void CalculateVerdict(DataGridViewCell cell)
		{
			// An empty cell keeps whatever colour and Tag it had before.
			if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
			{
				return;
			}

			Double val = Double.Parse(cell.Value.ToString());
			// The verdict starts as a fail and is set only for columns 1 and 2.
			bool verdict = false;

			if (cell.ColumnIndex == 1)
			{
				// For example, 0.08 passes and is black with Tag 1, while 0.12 fails and is red
				// with Tag 0.
				verdict = val <= 0.1;
			}

			if (cell.ColumnIndex == 2)
			{
				verdict = val <=0.3;
			}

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
			// With no current cell there is nothing to judge.
			if (dataGridView.CurrentCell == null)
			{
				return;
			}

			CalculateVerdict(dataGridView.CurrentCell);
		}
	}
}
