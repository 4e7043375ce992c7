/*
 * A WinForms user control where the operator picks a recording width and a minimum gain with radio
 * buttons, then types measured values into a three-row grid of DC offsets (0, 300 and -300 mV),
 * with one column for differential mode and one for common mode. Each finished edit runs
 * UpdateData, which grades the current cell against the 9.5 to 10.5 band and copies every grid
 * value into allData. SaveTestResult writes the settings, column headers and per-row values and
 * verdicts as XML, and LoadTestResult reads the same layout back into the radio buttons and grid.
 * The public properties derive signal parameters from the current selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
	public class TestSettingViewer_IEC_60601_2_25_201_12_4_107_2_square : UserControl, ITestSettingViewer {
		/// <summary>
		/// Parallel per-row results for the DC and Common columns; array index i matches grid row
		/// i.
		/// </summary>
		public class Data_107_2 {
			public string Name { get; set; }
			public TableCell[] DC { get; set; }
			public TableCell[] Common { get; set; }

			/// <summary>
			/// New cells start with passed true. This means a row that was never graded still saves
			/// as "True".
			/// </summary>
			public Data_107_2( int len ) {
				DC = new TableCell[ len ];
				Common = new TableCell[ len ];
				for ( int i = 0; i < len; i++ ) {
					DC[ i ] = new TableCell();
					DC[ i ].passed = true;
					Common[ i ] = new TableCell();
					Common[ i ].passed = true;
				}
			}

			/// <summary>
			/// Unlike the constructor, this sets every verdict to false.
			/// </summary>
			public void Clear() {
				for ( int i = 0; i < DC.Length; i++ ) {
					DC[ i ].value = 0;
					DC[ i ].passed = false;
					Common[ i ].value = 0;
					Common[ i ].passed = false;
				}
			}
		}

		private const double PASS_RANGE_LOWER = 9.5f;
		private const double PASS_RANGE_UPPER = 10.5f;
		private const int DC_COL_INDEX = 1;
		private const int COMMON_COL_INDEX = 2;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Sized for the three rows that the constructor adds. ClearAll rebuilds it from the row
		/// count.
		/// </summary>
		private Data_107_2 allData = new Data_107_2( 3 );
		private Label labelRecordWidth;
		private Panel panelSignal;
		private DataGridView dataGridView;
		private Label labelMinGain;
		private RadioButton radioBtnMinGain10;
		private RadioButton radioBtnMinGain5;
		private RadioButton radioBtnRecordW100;
		private RadioButton radioBtnRecordW75;
		private RadioButton radioBtnRecordW50;
		private RadioButton radioBtnRecordW0;
		private Panel panelMinGain;
		private Panel panelRecordingWidth;
		private int currentRecordingWidth = 100;
		private double currentMinGain = 10.0;
		private DataGridViewTextBoxColumn colHeader;
		private DataGridViewTextBoxColumn colDC;
		private DataGridViewTextBoxColumn colCommon;
		private RadioButton radioBtnMinGain2_5;

		public int CurrentRecordingWidth {
			get { return currentRecordingWidth; }
		}
		public double CurrentMinGain {
			get { return currentMinGain; }
		}
		public double Amplitude {
			get {
				if ( currentRecordingWidth == 0 ) {
					return 0;
				}
				// Example: width 100 and gain 10 give 100/10 - 10/10 = 9; width 50 and gain 2.5
				// give 5 - 4 = 1. A width of 0 short-circuits to 0 whatever the gain.
				return (double)currentRecordingWidth / 10 - 10 / currentMinGain;
			}
		}
		public int DCOffset {
			// Takes the number before the first space of the current row's column-0 label, so
			// "-300 mV" yields -300.
			get { return dataGridView.CurrentCell == null ? 0 : int.Parse( dataGridView.Rows[ dataGridView.CurrentCell.RowIndex ].Cells[ 0 ].Value.ToString().Split( ' ' )[ 0 ] ); }
		}
		public string CommonMode {
			// "ON" only when the selected cell is in the common-mode column (index 2).
			get { return dataGridView.CurrentCell == null ? "OFF" : ( dataGridView.CurrentCell.ColumnIndex == 2 ? "ON" : "OFF" ); }
		}
		public double DynamicAmplitude {
			get { return 10 / currentMinGain; }
		}


		public TestSettingViewer_IEC_60601_2_25_201_12_4_107_2_square() {
			InitializeComponent();

			// These boxed int and double tags replace the designer's string tags. LoadTestResult
			// unboxes them directly with (int) and (double) casts, which would fail on a string.
			radioBtnRecordW0.Tag = 0;
			radioBtnRecordW50.Tag = 50;
			radioBtnRecordW75.Tag = 75;
			radioBtnRecordW100.Tag = 100;

			radioBtnMinGain2_5.Tag = 2.5;
			radioBtnMinGain5.Tag = 5.0;
			radioBtnMinGain10.Tag = 10.0;

			dataGridView.Rows.Add( "0 mV" );
			dataGridView.Rows.Add( "300 mV" );
			dataGridView.Rows.Add( "-300 mV" );
        }

		public void RecalculateLayout() {
			// Sizes the control to show the settings panel, the header and every row without
			// scrolling; the extra 2 pixels are added on top.
			int height = panelSignal.Height + dataGridView.ColumnHeadersHeight;
			foreach ( DataGridViewRow row in dataGridView.Rows ) {
				height += row.Height;
			}
			Height = height + 2;
		}

		public void EnableUI( bool enable ) {
			dataGridView.Enabled = enable;
			panelRecordingWidth.Enabled = enable;
			panelMinGain.Enabled = enable;
		}
		public bool SaveTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot ) {
			XmlElement xmlController = controller.CreateTestResultNode( xmlDoc );
			XmlElement xmlResult = xmlDoc.CreateElement( "TestResult" );
			xmlController.AppendChild( xmlResult );

			var settings = new Dictionary<string, string> {
					{ "recordingWidth", currentRecordingWidth.ToString() },
					{ "minGain", currentMinGain.ToString() }
				};
			xmlResult.AppendChild( controller.CreateSettingsNode( xmlDoc, settings ) );

			XmlElement root = xmlDoc.CreateElement( "Columns" );
			for ( int i = 0; i < dataGridView.ColumnCount; i++ ) {
				XmlElement columnNode = xmlDoc.CreateElement( "Column" );
				columnNode.SetAttribute( "name", dataGridView.Columns[ i ].HeaderText );
				root.AppendChild( columnNode );
			}
			xmlResult.AppendChild( root );
			// Committing a pending edit raises CellEndEdit, which runs UpdateData, so allData
			// holds the value being typed before the rows are read.
			dataGridView.EndEdit();
			root = xmlDoc.CreateElement( "Results" );
			for ( int i = 0; i < dataGridView.RowCount; i++ ) {
				XmlElement resultNode = xmlDoc.CreateElement( "Result" );
				resultNode.SetAttribute( "name", dataGridView.Rows[ i ].Cells[ 0 ].Value.ToString() );
				// A value of 0, which is also what an empty cell becomes, is written as an empty
				// attribute. The attribute suffixes 1 and 2 match the grid column indices that
				// LoadTestResult uses to read them back.
				resultNode.SetAttribute( "index1", allData.DC[ i ].value == 0 ? "" : allData.DC[ i ].value.ToString() );
				resultNode.SetAttribute( "verdict1", allData.DC[ i ].passed ? "True" : "Fail" );
				resultNode.SetAttribute( "index2", allData.Common[ i ].value == 0 ? "" : allData.Common[ i ].value.ToString() );
				resultNode.SetAttribute( "verdict2", allData.Common[ i ].passed ? "True" : "Fail" );
				root.AppendChild( resultNode );
			}
			xmlResult.AppendChild( root );
			xmlRoot.AppendChild( xmlController );
			return true;
		}

		public bool LoadTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot ) {
			XmlNode node = xmlRoot.SelectSingleNode( "./TestResult/Settings/Setting[@name=\"recordingWidth\"]" );
			if ( node != null ) {
				try {
					// A parse failure, or a tag that is not an int, jumps to the empty catch. The
					// stored width may then already be updated while the radio buttons stay as
					// they were.
					currentRecordingWidth = int.Parse( node.InnerText );
					foreach ( Control control in panelRecordingWidth.Controls ) {
						var radio = control as RadioButton;
						if ( radio != null ) {
							radio.Checked = ( ( (int)radio.Tag ) == currentRecordingWidth );
                        }
					}
				} catch ( Exception ) {
				}
			}

			node = xmlRoot.SelectSingleNode( "./TestResult/Settings/Setting[@name=\"minGain\"]" );
			if ( node != null ) {
				try {
					currentMinGain = double.Parse( node.InnerText );
					foreach ( Control control in panelMinGain.Controls ) {
						var radio = control as RadioButton;
						if ( radio != null ) {
							// Exact double equality works here because the saved text comes from
							// double.ToString of one of the same tag values.
							radio.Checked = ( ( (double)radio.Tag ) == currentMinGain );
                        }
					}
				} catch ( Exception ) {
				}
			}

			var resultNodes = xmlRoot.SelectNodes( "./TestResult/Results/Result" );
			if ( resultNodes == null ) {
				return true;
			}
			int rowIndex = 0;
			// Result nodes are applied to grid rows in document order. Each "indexN" attribute
			// goes into column N and is graded immediately.
			foreach ( XmlElement resultNode in resultNodes ) {
				for ( int i = 1; i < dataGridView.ColumnCount; i++ ) {
					var cell = dataGridView.Rows[ rowIndex ].Cells[ i ];
					cell.Value = resultNode.GetAttribute( "index" + i );
					CalculateVerdict( cell );
				}
				rowIndex++;
			}

			// Copies the loaded cell values into allData; the verdicts were already set by the
			// calls above.
			UpdateData();

			return true;
		}

		public void ClearAll() {
			// Commits any open edit first, so its CellEndEdit cannot write the old value back
			// after the cells are blanked.
			dataGridView.EndEdit();
			foreach ( DataGridViewRow row in dataGridView.Rows ) {
				int index = 0;
				foreach ( DataGridViewCell cell in row.Cells ) {
					// Column 0 holds the offset labels and keeps them.
					if ( index != 0 ) {
						cell.Value = "";
						cell.Style.ForeColor = System.Drawing.Color.Empty;
                    }
					index++;
				}
			}
			// A fresh instance resets every value to 0 and every verdict to true.
			allData = new Data_107_2( dataGridView.RowCount );
		}

		public void CheckLicense() {
		}

		double GetCellValue( int rowIndex, string colKey ) {
			object val = dataGridView.Rows[ rowIndex ].Cells[ colKey ].Value;
			// Null and empty cells read as 0.0, which SaveTestResult later writes as an empty
			// attribute.
			if ( val == null || val.ToString().Equals( "" ) ) {
				return 0.0;
			}
			return double.Parse( val.ToString() );
		}

		/// <summary>
		/// called after edit, to update history data
		/// </summary>
		void UpdateData() {
			CalculateVerdict( dataGridView.CurrentCell );

			for ( int i = 0; i < dataGridView.RowCount; i++ ) {
				allData.DC[ i ].value = GetCellValue( i, "colDC" );
				allData.Common[ i ].value = GetCellValue( i, "colCommon" );
			}
		}

		/// <summary>
		/// Colors the cell and records its verdict in allData. Null or empty cells return false and
		/// leave the style and data untouched. Example: 10.2 passes and shows black; 10.6 fails and
		/// shows red.
		/// </summary>
		bool CalculateVerdict( DataGridViewCell cell ) {
			if ( cell == null || cell.Value == null ) {
				return false;
			}
			if ( cell.Value.ToString() == "" ) {
				return false;
			}
			double val = double.Parse( cell.Value.ToString() );
			// Both bounds are inclusive, so 9.5 and 10.5 pass.
			bool pass = PASS_RANGE_LOWER <= val && val <= PASS_RANGE_UPPER;
			cell.Style.ForeColor = pass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
			cell.Tag = ( pass ? 1 : 0 );

			// Column 0 holds labels and has no slot in allData.
			if ( cell.ColumnIndex == DC_COL_INDEX ) {
				allData.DC[ cell.RowIndex ].passed = pass;
			} else if ( cell.ColumnIndex == COMMON_COL_INDEX ) {
				allData.Common[ cell.RowIndex ].passed = pass;
			}
			return pass;
		}
		void onDataGridViewCellEnter( object sender, DataGridViewCellEventArgs e ) {
			if ( e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count ) {
				// Deferred with BeginInvoke because setting CurrentCell inside CellEnter would
				// re-enter the grid's current-cell change. The effect is to move focus off the
				// label column to the differential column of the same row.
				this.BeginInvoke( new Action( () => {
					dataGridView.CurrentCell = dataGridView.Rows[ e.RowIndex ].Cells[ 1 ];
				} ) );
			}
		}

		void onDataGridViewCellValidating( object sender, DataGridViewCellValidatingEventArgs e ) {
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat( sender, e, "" );
		}

		void onDataCellEndEdit( object sender, DataGridViewCellEventArgs e ) {
			UpdateData();
		}

		void onRecordingWidthCheckedChange( object sender, EventArgs e ) {
			RadioButton radio = sender as RadioButton;
			if ( radio != null && radio.Checked ) {
				// Parsing the tag's text works for both the designer's string tags and the
				// constructor's int tags.
				currentRecordingWidth = int.Parse( radio.Tag.ToString() );
			}
		}
		void onMinGainCheckedChange( object sender, EventArgs e ) {
			RadioButton radio = sender as RadioButton;
			if ( radio != null && radio.Checked ) {
				currentMinGain = double.Parse( radio.Tag.ToString() );
			}
		}

		protected override void Dispose( bool disposing ) {
			if ( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			labelRecordWidth = new Label();
			panelSignal = new Panel();
			panelMinGain = new Panel();
			radioBtnMinGain2_5 = new RadioButton();
			radioBtnMinGain10 = new RadioButton();
			radioBtnMinGain5 = new RadioButton();
			labelMinGain = new Label();
			panelRecordingWidth = new Panel();
			radioBtnRecordW100 = new RadioButton();
			radioBtnRecordW75 = new RadioButton();
			radioBtnRecordW50 = new RadioButton();
			radioBtnRecordW0 = new RadioButton();
			dataGridView = new DataGridView();
			colHeader = new DataGridViewTextBoxColumn();
			colDC = new DataGridViewTextBoxColumn();
			colCommon = new DataGridViewTextBoxColumn();
			panelSignal.SuspendLayout();
			panelMinGain.SuspendLayout();
			panelRecordingWidth.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
			SuspendLayout();
			// 
			// labelRecordWidth
			// 
			labelRecordWidth.AutoSize = true;
			labelRecordWidth.Location = new System.Drawing.Point( 3, 6 );
			labelRecordWidth.Name = "labelRecordWidth";
			labelRecordWidth.Size = new System.Drawing.Size( 96, 15 );
			labelRecordWidth.TabIndex = 2;
			labelRecordWidth.Text = "Recording Width";
			// 
			// panelSignal
			// 
			panelSignal.Controls.Add( panelMinGain );
			panelSignal.Controls.Add( panelRecordingWidth );
			panelSignal.Dock = DockStyle.Top;
			panelSignal.Location = new System.Drawing.Point( 0, 0 );
			panelSignal.Name = "panelSignal";
			panelSignal.Padding = new Padding( 3, 0, 10, 0 );
			panelSignal.Size = new System.Drawing.Size( 584, 58 );
			panelSignal.TabIndex = 7;
			// 
			// panelMinGain
			// 
			panelMinGain.Controls.Add( radioBtnMinGain2_5 );
			panelMinGain.Controls.Add( radioBtnMinGain10 );
			panelMinGain.Controls.Add( radioBtnMinGain5 );
			panelMinGain.Controls.Add( labelMinGain );
			panelMinGain.Location = new System.Drawing.Point( 0, 26 );
			panelMinGain.Name = "panelMinGain";
			panelMinGain.Size = new System.Drawing.Size( 518, 31 );
			panelMinGain.TabIndex = 20;
			// 
			// radioBtnMinGain2_5
			// 
			radioBtnMinGain2_5.AutoSize = true;
			radioBtnMinGain2_5.Location = new System.Drawing.Point( 66, 5 );
			radioBtnMinGain2_5.Name = "radioBtnMinGain2_5";
			radioBtnMinGain2_5.Size = new System.Drawing.Size( 88, 19 );
			radioBtnMinGain2_5.TabIndex = 19;
			radioBtnMinGain2_5.Tag = "2.5";
			radioBtnMinGain2_5.Text = "2.5 mm/mV";
			radioBtnMinGain2_5.UseVisualStyleBackColor = true;
			radioBtnMinGain2_5.CheckedChanged += onMinGainCheckedChange;
			// 
			// radioBtnMinGain10
			// 
			radioBtnMinGain10.AutoSize = true;
			radioBtnMinGain10.Checked = true;
			radioBtnMinGain10.Location = new System.Drawing.Point( 246, 5 );
			radioBtnMinGain10.Name = "radioBtnMinGain10";
			radioBtnMinGain10.Size = new System.Drawing.Size( 85, 19 );
			radioBtnMinGain10.TabIndex = 17;
			radioBtnMinGain10.TabStop = true;
			radioBtnMinGain10.Tag = "10";
			radioBtnMinGain10.Text = "10 mm/mV";
			radioBtnMinGain10.UseVisualStyleBackColor = true;
			radioBtnMinGain10.CheckedChanged += onMinGainCheckedChange;
			// 
			// radioBtnMinGain5
			// 
			radioBtnMinGain5.AutoSize = true;
			radioBtnMinGain5.Location = new System.Drawing.Point( 161, 5 );
			radioBtnMinGain5.Name = "radioBtnMinGain5";
			radioBtnMinGain5.Size = new System.Drawing.Size( 79, 19 );
			radioBtnMinGain5.TabIndex = 16;
			radioBtnMinGain5.Tag = "0";
			radioBtnMinGain5.Text = "5 mm/mV";
			radioBtnMinGain5.UseVisualStyleBackColor = true;
			radioBtnMinGain5.CheckedChanged += onMinGainCheckedChange;
			// 
			// labelMinGain
			// 
			labelMinGain.AutoSize = true;
			labelMinGain.Location = new System.Drawing.Point( 3, 7 );
			labelMinGain.Name = "labelMinGain";
			labelMinGain.Size = new System.Drawing.Size( 59, 15 );
			labelMinGain.TabIndex = 11;
			labelMinGain.Text = "min GAIN";
			// 
			// panelRecordingWidth
			// 
			panelRecordingWidth.Controls.Add( radioBtnRecordW100 );
			panelRecordingWidth.Controls.Add( radioBtnRecordW75 );
			panelRecordingWidth.Controls.Add( radioBtnRecordW50 );
			panelRecordingWidth.Controls.Add( radioBtnRecordW0 );
			panelRecordingWidth.Controls.Add( labelRecordWidth );
			panelRecordingWidth.Location = new System.Drawing.Point( 0, 0 );
			panelRecordingWidth.Name = "panelRecordingWidth";
			panelRecordingWidth.Size = new System.Drawing.Size( 534, 30 );
			panelRecordingWidth.TabIndex = 19;
			// 
			// radioBtnRecordW100
			// 
			radioBtnRecordW100.AutoSize = true;
			radioBtnRecordW100.Checked = true;
			radioBtnRecordW100.Location = new System.Drawing.Point( 258, 4 );
			radioBtnRecordW100.Name = "radioBtnRecordW100";
			radioBtnRecordW100.Size = new System.Drawing.Size( 53, 19 );
			radioBtnRecordW100.TabIndex = 15;
			radioBtnRecordW100.TabStop = true;
			radioBtnRecordW100.Tag = "100";
			radioBtnRecordW100.Text = "100%";
			radioBtnRecordW100.UseVisualStyleBackColor = true;
			radioBtnRecordW100.CheckedChanged += onRecordingWidthCheckedChange;
			// 
			// radioBtnRecordW75
			// 
			radioBtnRecordW75.AutoSize = true;
			radioBtnRecordW75.Location = new System.Drawing.Point( 205, 4 );
			radioBtnRecordW75.Name = "radioBtnRecordW75";
			radioBtnRecordW75.Size = new System.Drawing.Size( 47, 19 );
			radioBtnRecordW75.TabIndex = 14;
			radioBtnRecordW75.Tag = "75";
			radioBtnRecordW75.Text = "75%";
			radioBtnRecordW75.UseVisualStyleBackColor = true;
			radioBtnRecordW75.CheckedChanged += onRecordingWidthCheckedChange;
			// 
			// radioBtnRecordW50
			// 
			radioBtnRecordW50.AutoSize = true;
			radioBtnRecordW50.Location = new System.Drawing.Point( 152, 4 );
			radioBtnRecordW50.Name = "radioBtnRecordW50";
			radioBtnRecordW50.Size = new System.Drawing.Size( 47, 19 );
			radioBtnRecordW50.TabIndex = 13;
			radioBtnRecordW50.Tag = "50";
			radioBtnRecordW50.Text = "50%";
			radioBtnRecordW50.UseVisualStyleBackColor = true;
			radioBtnRecordW50.CheckedChanged += onRecordingWidthCheckedChange;
			// 
			// radioBtnRecordW0
			// 
			radioBtnRecordW0.AutoSize = true;
			radioBtnRecordW0.Location = new System.Drawing.Point( 105, 4 );
			radioBtnRecordW0.Name = "radioBtnRecordW0";
			radioBtnRecordW0.Size = new System.Drawing.Size( 41, 19 );
			radioBtnRecordW0.TabIndex = 12;
			radioBtnRecordW0.Tag = "0";
			radioBtnRecordW0.Text = "0%";
			radioBtnRecordW0.UseVisualStyleBackColor = true;
			radioBtnRecordW0.CheckedChanged += onRecordingWidthCheckedChange;
			// 
			// dataGridView
			// 
			dataGridView.AllowUserToAddRows = false;
			dataGridView.AllowUserToDeleteRows = false;
			dataGridView.AllowUserToResizeRows = false;
			dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView.Columns.AddRange( new DataGridViewColumn[] { colHeader, colDC, colCommon } );
			dataGridView.Dock = DockStyle.Fill;
			dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridView.Location = new System.Drawing.Point( 0, 58 );
			dataGridView.MultiSelect = false;
			dataGridView.Name = "dataGridView";
			dataGridView.RowHeadersVisible = false;
			dataGridView.RowHeadersWidth = 62;
			dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridView.RowTemplate.Height = 24;
			dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridView.Size = new System.Drawing.Size( 584, 120 );
			dataGridView.TabIndex = 8;
			dataGridView.CellEndEdit += onDataCellEndEdit;
			dataGridView.CellEnter += onDataGridViewCellEnter;
			dataGridView.CellValidating += onDataGridViewCellValidating;
			// 
			// colHeader
			// 
			colHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colHeader.FillWeight = 40F;
			colHeader.HeaderText = "DC Offset";
			colHeader.MinimumWidth = 8;
			colHeader.Name = "colHeader";
			colHeader.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colDC
			// 
			colDC.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colDC.HeaderText = "Differential mode DC offset";
			colDC.MinimumWidth = 8;
			colDC.Name = "colDC";
			colDC.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colCommon
			// 
			colCommon.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			colCommon.HeaderText = "Common mode to RL/N(mm)";
			colCommon.MinimumWidth = 8;
			colCommon.Name = "colCommon";
			colCommon.SortMode = DataGridViewColumnSortMode.Programmatic;
			// 
			// TestSettingViewer_IEC_60601_2_25_201_12_4_107_2_square
			// 
			AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add( dataGridView );
			Controls.Add( panelSignal );
			Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			Margin = new Padding( 3, 4, 3, 4 );
			Name = "TestSettingViewer_IEC_60601_2_25_201_12_4_107_2_square";
			Size = new System.Drawing.Size( 584, 178 );
			panelSignal.ResumeLayout( false );
			panelMinGain.ResumeLayout( false );
			panelMinGain.PerformLayout();
			panelRecordingWidth.ResumeLayout( false );
			panelRecordingWidth.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
			ResumeLayout( false );
		}
		#endregion
	}
}
