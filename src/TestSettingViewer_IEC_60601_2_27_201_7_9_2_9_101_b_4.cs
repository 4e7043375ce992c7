/*
 * A WinForms user control that shows one grid row where a reading is entered under each of four
 * columns. Finishing an edit recalculates the cell's verdict, which sets its text colour and
 * stores the verdict in the cell's Tag. SaveTestResult writes the column headers, then each row's
 * entered values and verdicts as numbered XML attributes. LoadTestResult reads those attributes
 * back into the same row and column positions and recalculates each verdict.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public class TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_4 : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Grid column indexes of the four entry columns, matching the order of the columns added
		/// in InitializeComponent; index 0 is the read-only label column.
		/// </summary>
		private const int HR_POSITION_A1 = 1;
		private const int HR_POSITION_A2 = 2;
		private const int HR_POSITION_A3 = 3;
		private const int HR_POSITION_A4 = 4;

		private IContainer components = null;
		private DataGridView dataGridView;
		private FlowLayoutPanel flowLayoutPanel1;
		private DataGridViewTextBoxColumn colHR;
		private DataGridViewTextBoxColumn ColA1;
		private DataGridViewTextBoxColumn ColA2;
		private DataGridViewTextBoxColumn ColA3;
		private DataGridViewTextBoxColumn ColA4;

		public TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_4()
		{
			InitializeComponent();
			// Adds the only row, filling just the label cell, so the four entry cells stay null
			// until they are edited or loaded; ClearAll relies on row 0 existing.
			dataGridView.Rows.Add(new object[] { "Indicated Heart Rate" });
			dataGridView.CellEnter += onDataGridViewCellEnter;
			dataGridView.CellValidating += onDataGridViewCellValidating;
			dataGridView.CellEndEdit += onDataCellEndEdit;
		}

		public void RecalculateLayout()
		{
			// Sums the header height and every row height, plus 2 pixels; for example, a 25-pixel
			// header and one 24-pixel row give a height of 51.
			int newHeight = dataGridView.ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				newHeight += row.Height;
			}
			this.Height = newHeight + 2;
		}

		public int HRType
		{
			get
			{
				// Gives the current cell's column index, so the entry columns read 1 to 4; if no
				// cell is current this throws.
				return dataGridView.CurrentCell.ColumnIndex;
			}
		}

		private bool CalculateVerdict(DataGridViewCell cell)
		{
			bool verdict = true;

			// The verdict sets both the colour (black for pass, red for fail) and the Tag that
			// SaveTestResult turns into a verdict attribute.
			cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
			cell.Tag = verdict ? TestResultVerdicts.Pass : TestResultVerdicts.Fail;
			return verdict;
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			XmlElement xmlTest = controller.CreateTestResultNode(xmlDoc);
			XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
			xmlTest.AppendChild(xmlTestResult);

			//write column
			XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
			for (int i = 0; i < dataGridView.ColumnCount; i++)
				
			{
				XmlElement xmlColumn = xmlDoc.CreateElement("Column");
				xmlColumn.SetAttribute("name", dataGridView.Columns[i].HeaderText);
				xmlColumns.AppendChild(xmlColumn);
			}
			xmlTestResult.AppendChild(xmlColumns);
			// Commits any cell still being edited, so its value is included in the rows written
			// below.
			dataGridView.EndEdit();

			XmlElement xmlResults = xmlDoc.CreateElement("Results");
			int rows = dataGridView.RowCount;
			for (int row = 0; row < rows; row++)
			{
				XmlElement xmlResult = xmlDoc.CreateElement("Result");
				xmlResult.SetAttribute("name", dataGridView.Rows[row].Cells[0].Value.ToString());

				for (int column = 1; column < dataGridView.ColumnCount; column++)
				{
					DataGridViewCell cell = dataGridView.Rows[row].Cells[column];
					if (cell.Value != null)
					{
						// Attributes are numbered by column, so column 1 gives index1 and
						// verdict1; a null cell writes neither attribute.
						xmlResult.SetAttribute("index" + column.ToString(), cell.Value.ToString());

						if(cell.Tag != null)
						{
							xmlResult.SetAttribute("verdict" + column.ToString(), ((TestResultVerdicts)cell.Tag) == TestResultVerdicts.Pass ? "True" : "Fail");
						}
					}
				}

				xmlResults.AppendChild(xmlResult);
			}
			xmlTestResult.AppendChild(xmlResults);
			xmlRoot.AppendChild(xmlTest);
			return true;
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			// Result elements are read in document order and placed on grid rows by position, not
			// by their name attribute.
			XmlNodeList xmlResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
			if (xmlResults == null)
				return true; // no test settings has been saved before
			int row = 0;
			foreach (XmlElement xmlResult in xmlResults)
			{
				for (int column = 1; column < dataGridView.ColumnCount; column++)
				{
					DataGridViewCell cell = dataGridView.Rows[row].Cells[column];
					string tempColumn = xmlResult.GetAttribute("index" + column.ToString());
					// GetAttribute returns an empty string for a missing attribute, so a cell that
					// was never saved loads as empty.
					cell.Value = xmlResult.GetAttribute("index" + column.ToString());
					CalculateVerdict(cell);
				}
				row++;
			}
			return true;
		}

		public void ClearAll()
		{
			// Blanks only the entry cells of row 0; their Tags and colours are left unchanged.
			dataGridView.Rows[0].Cells[HR_POSITION_A1].Value = "";
			dataGridView.Rows[0].Cells[HR_POSITION_A2].Value = "";
			dataGridView.Rows[0].Cells[HR_POSITION_A3].Value = "";
			dataGridView.Rows[0].Cells[HR_POSITION_A4].Value = "";
		}

		public void CheckLicense()
		{
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Moves focus from the label column to the first entry column of the same row.
			// BeginInvoke defers the change because setting CurrentCell inside a CellEnter handler
			// is a reentrant call that the grid rejects.
			if(e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count) {
				BeginInvoke(new Action(() => { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));
			}
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeInt(sender, e, "");
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Uses the grid's current cell rather than the event's indexes, and returns when no
			// cell is current.
			DataGridViewCell cell = dataGridView.CurrentCell;
			if (cell == null)
				return;

			CalculateVerdict(cell);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dataGridView = new DataGridView();
			this.colHR = new DataGridViewTextBoxColumn();
			this.ColA1 = new DataGridViewTextBoxColumn();
			this.ColA2 = new DataGridViewTextBoxColumn();
			this.ColA3 = new DataGridViewTextBoxColumn();
			this.ColA4 = new DataGridViewTextBoxColumn();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			((ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
				this.colHR,
				this.ColA1,
				this.ColA2,
				this.ColA3,
				this.ColA4});
			this.dataGridView.Dock = DockStyle.Fill;
			this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
			this.dataGridView.Location = new Point(0, 0);
			this.dataGridView.Margin = new Padding(0);
			this.dataGridView.MultiSelect = false;
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowTemplate.Height = 24;
			this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridView.Size = new Size(614, 152);
			this.dataGridView.TabIndex = 2;
			// 
			// colHR
			// 
			this.colHR.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colHR.DividerWidth = 1;
			this.colHR.FillWeight = 20F;
			this.colHR.HeaderText = "Heart Rate";
			this.colHR.Name = "colHR";
			this.colHR.ReadOnly = true;
			this.colHR.Resizable = DataGridViewTriState.False;
			this.colHR.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ColA1
			// 
			this.ColA1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ColA1.DividerWidth = 1;
			this.ColA1.FillWeight = 20F;
			this.ColA1.HeaderText = "A1 (Ventricular bigeminy)";
			this.ColA1.Name = "ColA1";
			this.ColA1.Resizable = DataGridViewTriState.False;
			this.ColA1.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ColA2
			// 
			this.ColA2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ColA2.DividerWidth = 1;
			this.ColA2.FillWeight = 22F;
			this.ColA2.HeaderText = "A2 (Slow alternating ventricular bigeminy)";
			this.ColA2.Name = "ColA2";
			this.ColA2.Resizable = DataGridViewTriState.False;
			this.ColA2.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ColA3
			// 
			this.ColA3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ColA3.FillWeight = 22F;
			this.ColA3.HeaderText = "A3 (Rapid alternating ventricular bigeminy)";
			this.ColA3.Name = "ColA3";
			this.ColA3.Resizable = DataGridViewTriState.True;
			this.ColA3.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// ColA4
			// 
			this.ColA4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ColA4.FillWeight = 20F;
			this.ColA4.HeaderText = "A4 (Bidirectional systoles)";
			this.ColA4.Name = "ColA4";
			this.ColA4.Resizable = DataGridViewTriState.False;
			this.ColA4.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Dock = DockStyle.Right;
			this.flowLayoutPanel1.Location = new Point(614, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(16, 152);
			this.flowLayoutPanel1.TabIndex = 3;
			// 
			// TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_4
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_4";
			this.Size = new Size(630, 152);
			((ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
