using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace MivoZa
{
	public partial class TestSettingViewer_YY_9706_247_12_4_4_112 : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Must stay the index of the last row added in the constructor (the seventh); validation,
		/// verdict and commit all key on it.
		/// </summary>
		const int DISPLAY_ROW_INDEX = 6; 
		const double PASS_MAX = 20;
		const string passComboBox = "Displayed";
		
		/// <summary>
		/// Seven rows by four columns: three pairs of rising and falling edge skew times, then one
		/// row of display checks.
		/// </summary>
		public TestSettingViewer_YY_9706_247_12_4_4_112()
		{
			InitializeComponent();

			// add rows
			dataGridView.Rows.Add(new Object[] { "上升沿 1" }); // rising edge 1
			dataGridView.Rows.Add(new Object[] { "下降沿 1" }); // falling edge 1

			dataGridView.Rows.Add(new Object[] { "上升沿 2" }); // rising edge 2
            dataGridView.Rows.Add(new Object[] { "下降沿 2" }); // falling edge 2 

            dataGridView.Rows.Add(new Object[] { "上升沿 3" }); // rising edge 3
            dataGridView.Rows.Add(new Object[] { "下降沿 3" }); // falling edge 3 

            dataGridView.Rows.Add(new Object[] { "通道间的差异超过20ms (0.5mm)" }); // difference between channels of more than 20 ms (0.5 mm)

            // replace last row with combobox cells
            for (int col = 1; col < dataGridView.ColumnCount; col++)
			{
				DataGridViewComboBoxCell comboBoxCell = new DataGridViewComboBoxCell();
				// Only the passComboBox entry passes; choosing "Not Displayed" shows the cell in
				// red.
				comboBoxCell.Items.AddRange("", passComboBox, "Not Displayed");
				comboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;

                // Replacing the cell object turns columns 1 to 3 of the display row into
                // drop-downs.
                dataGridView.Rows[DISPLAY_ROW_INDEX].Cells[col] = comboBoxCell;
			}

			dataGridView.CurrentCellDirtyStateChanged += onCurrentCellDirtyStateChanged;
            
            // select first editable cell
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
		}
		public void RecalculateLayout()
		{
            int totalHeight = dataGridView.ColumnHeadersHeight; 

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                totalHeight += row.Height;
            }

             Height = totalHeight + 2;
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
					// Colour and Tag come only from CalculateVerdict, so each loaded cell is
					// judged again.
					CalculateVerdict(cell);                    
				}		
            }
			return true;
		}

		public void ClearAll()
		{
            // Commit any open editor first, so it cannot write its text back over the cleared
            // cell.
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int i = 0;
                // Only values are blanked, combo cells included; colour and Tag are left as they
                // were.
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // except the first cell of the row
                    if (i != 0)
                    {
                        cell.Value = "";
                    }
                    i++;
                }
            }
		}

		public void CheckLicense()
		{
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// the display row holds combo box cells, not numbers
			if (e.RowIndex != DISPLAY_ROW_INDEX)
			{
				TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, ""); 
			}
		}

		private void CalculateVerdict(DataGridViewCell cell)
		{
			if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
			{
				return;
			}

			bool verdict = false;

			// last row target cell containing text through combo box
			if (cell.RowIndex == DISPLAY_ROW_INDEX)
			{
				verdict = cell.Value.Equals(passComboBox) || cell.Value.Equals("");
			}
			else
			{
				// Skew values pass up to PASS_MAX inclusive: 20 passes, 20.1 is red.
				verdict = Double.Parse(cell.Value.ToString()) <= PASS_MAX;
			}

			// paint text cell
			if (cell != null)
			{
				cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
				cell.Tag = verdict ? 1 : 0;
			}			
		}

		/*
		 * Commit the value of a combo box cell in the display row as soon as it changes,
		 * so that its verdict is recalculated right away.
		 */
		private void onCurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (dataGridView.CurrentCell.RowIndex == DISPLAY_ROW_INDEX)
			{
				dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
				dataGridView.EndEdit();
			}
		}

		/*
		 * When select cell in 0 column and require selecting the target cell,
		 * select 1 column cell in the same row instead.
		 * Since 0 column cell is disabled, selection should jump over it and select the next target
		 * cell in the same row.
		 */
		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
			{
				// CurrentCell cannot be changed from inside CellEnter, so the move is posted to
				// run after the event finishes.
				BeginInvoke(new Action(() => { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));  
			}

			// If selected cell is disabled, select the first available cell in the same column
			if(dataGridView.CurrentCell.ReadOnly == true)
			{
				BeginInvoke(new Action(() => {
					for(int i =0 ; i < dataGridView.RowCount; i++)
					{
						if(dataGridView[e.ColumnIndex, i].ReadOnly == false)
						{
							dataGridView.CurrentCell = dataGridView[e.ColumnIndex, i];
							break;
						}
					}
				}));
			}
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dataGridView.CurrentCell == null)
			{
				return;
			}

			CalculateVerdict(dataGridView.CurrentCell);
		}
	}
}
