/*
 * A WinForms user control that shows a two-row grid, with the first column read-only and two
 * editable value columns, above inputs for amplitude and Vref frequency. Editing any cell
 * recomputes a verdict for the row 1 cell of the same column, judged against a ±10% band around
 * the row 0 cell, shown in red on failure and kept as 1 or 0 in the cell's Tag. SaveTestResult
 * writes the settings, column headers, cell values and verdicts to XML, and LoadTestResult reads
 * values back by row position and recomputes the verdicts. The premium licence flag decides
 * whether the numeric inputs are enabled and whether saved settings are restored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Timers;

namespace MivoZa
{
	public partial class TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_A : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Fraction used for the pass band: a row 0 value of 2.0 gives a band of 1.8 to 2.2.
		/// </summary>
		private const double PASS_RANGE = 0.1;

		public TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_A()
		{
			InitializeComponent();

			// Row order matters: CurrentSignalType casts the row index to SignalType, and
			// CalculateVerdict treats row 0 as the reference and row 1 as the value to judge.
			dataGridView.Rows.Add( "正弦波 (Vref)" );
			dataGridView.Rows.Add( "开始值 0.67 Hz。结束值 40 Hz，扫描 10 秒" );


			EnableUI( true );
		}

		public void RecalculateLayout()
		{


			// The height is the column header, plus every row, plus the parameter panel, plus 2
			// pixels.
			int totalRowsHeight = dataGridView.ColumnHeadersHeight;
			foreach( DataGridViewRow row in dataGridView.Rows )
				totalRowsHeight += row.Height;

			this.Height = panelParameter.Height + totalRowsHeight + 2;
		}

		public double Amplitude
		{
			get { return (double)numAmp.Value; }
		}
		public double VrefFrequency
		{
			get { return (double)numVrefFreq.Value; }
		}


		public enum SignalType
		{
			VREF,
			VPP
		}
		public SignalType CurrentSignalType
		{
			get
			{
				// If no cell is current, the result is VREF.
				if( dataGridView.CurrentCell != null )
					return (SignalType)dataGridView.CurrentCell.RowIndex;
				return SignalType.VREF;
				
			}
		}

		public void EnableUI( bool enable )
		{
			// The numeric inputs need both the enable flag and the premium licence, while the grid
			// follows the enable flag alone.
			numAmp.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
			numVrefFreq.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
			dataGridView.Enabled = enable;
		}




		private void onDataGridViewCellValidating( object sender, DataGridViewCellValidatingEventArgs e )
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat( sender, e, "" );
		}


		#region Save / Load

		public bool SaveTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot )
		{
			XmlElement testNode = controller.CreateTestResultNode( xmlDoc );

			XmlElement resultsNode = xmlDoc.CreateElement( "TestResult" );
			testNode.AppendChild( resultsNode );

			Dictionary<string, string> settings = new Dictionary<string, string>
			{
				{ "amplitude", Amplitude.ToString() },
				{ "vrefFrequency", VrefFrequency.ToString() },
			};
			resultsNode.AppendChild( controller.CreateSettingsNode( xmlDoc, settings ) );


			XmlElement columnsNode = xmlDoc.CreateElement( "Columns" );
			for( int i = 0; i < dataGridView.ColumnCount; i++ )
			{
				XmlElement columnNode = xmlDoc.CreateElement( "Column" );
				columnNode.SetAttribute( "name", dataGridView.Columns[i].HeaderText );
				columnsNode.AppendChild( columnNode );
			}
			resultsNode.AppendChild( columnsNode );

			// Commits any pending edit so that typed text is included in the saved values.
			dataGridView.EndEdit();

			XmlElement rowsNode = xmlDoc.CreateElement( "Results" );
			for( int row = 0; row < dataGridView.RowCount; row++ )
			{
				XmlElement rowNode = xmlDoc.CreateElement( "Result" );
				// The first-column text becomes the row name, and values from the other columns
				// are saved as attributes "index1", "index2" and so on.
				rowNode.SetAttribute( "name", dataGridView.Rows[row].Cells[0].Value.ToString() );

				for( int col = 1; col < dataGridView.ColumnCount; col++ )
				{
					DataGridViewCell cell = dataGridView.Rows[row].Cells[col];
					if( cell.Value != null )
					{
						rowNode.SetAttribute( "index" + col.ToString(), cell.Value.ToString() );

						if( cell.Tag != null )
						{
							// A verdict attribute is written only when a verdict exists: Tag 1
							// gives "True" and any other tag gives "Fail".
							rowNode.SetAttribute( "verdict" + col.ToString(), ((int)cell.Tag == 1) ? "True" : "Fail" );
						}
					}
				}
				rowsNode.AppendChild( rowNode );
			}
			resultsNode.AppendChild( rowsNode );

			xmlRoot.AppendChild( testNode );
			return true;
		}

		public bool LoadTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot )
		{
			// Without the premium licence, saved settings are ignored. A value that fails to parse
			// leaves the current value unchanged.
			if( Licence.SupportAssistantGB9706_225_2021_premium )
			{
				XmlNode XmlSettings = xmlRoot.SelectSingleNode( "./TestResult/Settings/Setting[@name=\"amplitude\"]" );
				if( XmlSettings != null )
					try { numAmp.Value = decimal.Parse( XmlSettings.InnerText ); }
					catch( Exception ) { }
				XmlSettings = xmlRoot.SelectSingleNode( "./TestResult/Settings/Setting[@name=\"vrefFrequency\"]" );
				if( XmlSettings != null )
					try { numVrefFreq.Value = decimal.Parse( XmlSettings.InnerText ); }
					catch( Exception ) { }
			}

			XmlNodeList rowNodes = xmlRoot.SelectNodes( "./TestResult/Results/Result" );
			if( rowNodes == null )
				return true;

			// Results are matched to grid rows by position, not by name, and a missing attribute
			// loads as an empty string.
			int rowIndex = 0;
			foreach( XmlElement rowNode in rowNodes )
			{
				for( int i = 1; i < dataGridView.ColumnCount; i++ )
				{
					DataGridViewCell cell = dataGridView.Rows[rowIndex].Cells[i];
					string value = rowNode.GetAttribute( "index" + i.ToString() );
					cell.Value = rowNode.GetAttribute( "index" + i.ToString() );

					// The verdict is recomputed from the loaded values rather than read from the
					// saved verdict attributes.
					CalculateVerdict( cell );
				}
				rowIndex++;
			}

			return true;
		}

		#endregion Save / Load

		public void ClearAll()
		{
			dataGridView.EndEdit();

			foreach( DataGridViewRow row in dataGridView.Rows )
			{
				int colIndex = 0;
				foreach( DataGridViewCell cell in row.Cells )
				{
					if( colIndex != 0 )
					{
						// Every column except the first is reset to empty text, no verdict and
						// black text.
						cell.Value = "";
						cell.Tag = null;
						cell.Style.ForeColor = Color.Black;
					}

					colIndex++;
				}
			}
		}

		public void CheckLicense()
		{
			if( !Licence.SupportAssistantGB9706_225_2021_premium )
				numAmp.Value = 1;

			EnableUI( true );
		}
				
		/// <summary>
		/// Entering the read-only first column moves focus to column 1 of the same row. The move is
		/// deferred with BeginInvoke because the current cell cannot be changed while it is still
		/// changing.
		/// </summary>
		private void onDataGridViewCellEnter( object sender, DataGridViewCellEventArgs e )
		{
			if( e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count )
			{
				// skip first column
				this.BeginInvoke( new Action( () =>
				{
					dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
				} ) ); ;
			}
		}

		/// <summary>
		/// The verdict is always computed for row 1 of the given cell's column and compared against
		/// row 0. If row 1 is empty, the result is false and no verdict is stored. If the given
		/// cell is null while row 1 has a value, Tag 1 is set without a comparison.
		/// </summary>
		private bool CalculateVerdict( DataGridViewCell cell )
		{
			DataGridViewCell targetCell = dataGridView.Rows[1].Cells[cell.ColumnIndex];
			targetCell.Tag = null;
			targetCell.Style.ForeColor = Color.Black;
			if( targetCell.Value == null || targetCell.Value.ToString() == "" )
				return false;

			if( cell.Value == null )
			{
				if( targetCell.Value.ToString() != "" )
				{
					targetCell.Tag = 1;
					targetCell.Style.ForeColor = Color.Black;
				}
				return false;
			}

			if( cell.Value.ToString() == "" )
			{
				return false;
			}

			DataGridViewCell amplitudeCell = dataGridView.Rows[0].Cells[cell.ColumnIndex];
			if( amplitudeCell == null )
				return false;
			if( amplitudeCell.Value == null || amplitudeCell.Value.ToString() == "" )
				return false;
			double amplitude = double.Parse( amplitudeCell.Value.ToString() );
			double amplitudePassRangeMin = amplitude * (1 - PASS_RANGE);
			double amplitudePassRangeMax = amplitude * (1 + PASS_RANGE);

			double value = double.Parse( targetCell.Value.ToString() );
			// For example, if row 0 is 2.0 and row 1 is 2.3, 2.3 is above 2.2, so the cell is
			// shown red with Tag 0.
			bool pass = amplitudePassRangeMin <= value && value <= amplitudePassRangeMax;
			targetCell.Style.ForeColor = pass ? Color.Black : Color.Red;
			targetCell.Tag = pass ? 1 : 0;
			return pass;
		}


		private void onDataCellEndEdit( object sender, DataGridViewCellEventArgs e )
		{
			if( dataGridView.CurrentCell == null )
				return;

			// Uses the current cell, which is normally the cell just edited, so that its column's
			// verdict is refreshed.
			CalculateVerdict( dataGridView.CurrentCell );
		}


		private void onAmpValueChanged( object sender, EventArgs e )
		{

		}

	}
}
