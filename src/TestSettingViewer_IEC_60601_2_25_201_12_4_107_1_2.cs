/*
 * Shows a fixed grid: six rows of Lead II measurements against seven CAL waveform columns, checks
 * each typed value against limit constants and colours it. The constructor adds the row labels.
 * Ending an edit runs CalculateVerdict, which sets the cell colour and a Tag of 1 or 0.
 * SaveTestResult writes the values and the Tag-based verdicts to XML, and LoadTestResult refills
 * the cells by row position and runs the verdict again. TestString builds the requirement text for
 * the current cell from the same constants. The row and column index constants link the grid
 * layout to the checks, so reordering rows or columns means updating both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public class TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_2 : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Limits are in μV, except the slope limit, which the slope text gives in mV/s.
		/// CalculateVerdict treats each range as inclusive. The S range is negative, from -2100 to
		/// -1900. ST is ±25 by default, -225 to -175 for CAL20110 and 175 to 225 for CAL20160.
		/// Noise and slope have only an upper limit.
		/// </summary>
		private const double	PASS_R_MIN = 1900;
		private const double	PASS_R_MAX = 2100;
		private const double	PASS_S_MIN = -2100;
		private const double	PASS_S_MAX = -1900;
		private const double	PASS_ST_MIN = -25;
		private const double	PASS_ST_MAX = 25;
		private const double	PASS_ST_20110_MIN = -225;
		private const double	PASS_ST_20110_MAX = -175;
		private const double	PASS_ST_20160_MIN = 175;
		private const double	PASS_ST_20160_MAX = 225;
		private const double	PASS_NOISE_MAX = 25;
		private const double	PASS_SLOPE = 0.05;

		/// <summary>
		/// Row positions must match the order of Rows.Add in the constructor.
		/// </summary>
		private const int		R_INDEX = 0;
		private const int		S_INDEX = 1;
		private const int		ST_20_INDEX = 2;
		private const int		ST_80_INDEX = 3;
		private const int		NOISE_INDEX = 4;
		private const int		SLOPE_ROW_INDEX = 5;

		/// <summary>
		/// Grid column positions count the label column as 0, so CAL20100 is column 3, as set by
		/// the order of Columns.AddRange.
		/// </summary>
		private const int		COL_CAL20100_INDEX = 3;
		private const int		COL_CAL20110_INDEX = 4;
		private const int		COL_CAL20160_INDEX = 5;
		private const int		COL_CAL20200_INDEX = 6;

		private IContainer						components = null;
		private DataGridView					dataGridView;
		private DataGridViewTextBoxColumn		colHeader;
		private DataGridViewTextBoxColumn		Col0;
		private DataGridViewTextBoxColumn		col2;
		private DataGridViewTextBoxColumn		col100;
		private DataGridViewTextBoxColumn		col110;
		private DataGridViewTextBoxColumn		col160;
		private DataGridViewTextBoxColumn		col200;
		private DataGridViewTextBoxColumn		col500;

		public TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_2()
		{
			InitializeComponent();
			// Each row gets only its label in column 0. Its measurement cells start as null, not
			// "".
			dataGridView.Rows.Add( new object[]{ "R-amplitude (μV)" } );
			dataGridView.Rows.Add( new object[]{ "S-amplitude (μV)" } );
			dataGridView.Rows.Add( new object[]{ "ST20 amplitude (μV)" } );
			dataGridView.Rows.Add( new object[]{ "ST80 amplitude (μV)" } );
			dataGridView.Rows.Add( new object[]{ "ringing noise" } );
			dataGridView.Rows.Add( new object[]{ "ST-segments slope" } );
		}

		public void RecalculateLayout()
		{
			// Adds the header height to each row's height, plus 2. At the template height of 24,
			// six rows give 146 plus the header.
			int		height = dataGridView.ColumnHeadersHeight;
			foreach ( DataGridViewRow row in dataGridView.Rows )
				height += row.Height;
			this.Height = height + 2;
		}

		public void EnableUI( bool enable )
		{
			dataGridView.Enabled = enable;
		}

		public string Selected
		{
			get
			{
				// Gives the header of the current column, for example "CAL20110" for column 4, or
				// the label column's header when column 0 is current.
				if ( dataGridView.CurrentCell != null )
					return dataGridView.Columns[ dataGridView.CurrentCell.ColumnIndex ].HeaderText;
				return "";
			}
		}

		public string TestString
		{
			get
			{
				if ( dataGridView.CurrentCell == null )
					return "";

				// Each array has one entry per measurement column and is indexed by ColumnIndex -
				// 1. Entry 5 here belongs to grid column 6 (CAL20200), which matches the zero
				// check in CalculateVerdict.
				string[ 	] ar_r	= {  "Measure Lead II, R amplitude shall be within " + PASS_R_MIN.ToString() + " ~ " + PASS_R_MAX.ToString() + " μV。",
										"Measure Lead II, R amplitude shall be within " + PASS_R_MIN.ToString() + " ~ " + PASS_R_MAX.ToString() + " μV。",
										"Measure Lead II, R amplitude shall be within " + PASS_R_MIN.ToString() + " ~ " + PASS_R_MAX.ToString() + " μV。",
										"Measure Lead II, R amplitude shall be within " + PASS_R_MIN.ToString() + " ~ " + PASS_R_MAX.ToString() + " μV。",
										"Measure Lead II, R amplitude shall be within " + PASS_R_MIN.ToString() + " ~ " + PASS_R_MAX.ToString() + " μV。",
										"Measure Lead II, R amplitude shall be within 0 μV。",
										"Measure Lead II, R amplitude shall be within " + PASS_R_MIN.ToString() + " ~ " + PASS_R_MAX.ToString() + " μV。" };
				// Entries 2 to 4 belong to grid columns 3 to 5 (CAL20100, CAL20110, CAL20160),
				// where S must be zero.
				string[ 	] ar_s	= {  "Measure Lead II, S amplitude shall be within " + PASS_S_MIN.ToString() + " ~ " + PASS_S_MAX.ToString() + " μV。",
										"Measure Lead II, S amplitude shall be within " + PASS_S_MIN.ToString() + " ~ " + PASS_S_MAX.ToString() + " μV。",
										"Measure Lead II, S amplitude shall be 0 μV。",
										"Measure Lead II, S amplitude shall be 0 μV。",
										"Measure Lead II, S amplitude shall be 0 μV。",
										"Measure Lead II, S amplitude shall be within " + PASS_S_MIN.ToString() + " ~ " + PASS_S_MAX.ToString() + " μV。",
										"Measure Lead II, S amplitude shall be within " + PASS_S_MIN.ToString() + " ~ " + PASS_S_MAX.ToString() + " μV。" };
				// Entries 3 and 4 belong to CAL20110 and CAL20160, which use the shifted ST bands.
				// The ST80 array below follows the same pattern.
				string[ 	] ar_st_20	= {  "Measure Lead II, the ST20 amplitude shall be within " + PASS_ST_MIN.ToString() + " ~ " + PASS_ST_MAX.ToString() + " μV。",
											"Measure Lead II, the ST20 amplitude shall be within " + PASS_ST_MIN.ToString() + " ~ " + PASS_ST_MAX.ToString() + " μV。",
											"Measure Lead II, the ST20 amplitude shall be within " + PASS_ST_MIN.ToString() + " ~ " + PASS_ST_MAX.ToString() + " μV。",
											"Measure Lead II, the ST20 amplitude shall be within " + PASS_ST_20110_MIN.ToString() + " ~ " + PASS_ST_20110_MAX.ToString() + " μV。",
											"Measure Lead II, the ST20 amplitude shall be within " + PASS_ST_20160_MIN.ToString() + " ~ " + PASS_ST_20160_MAX.ToString() + " μV。",
											"Measure Lead II, the ST20 amplitude shall be within " + PASS_ST_MIN.ToString() + "~ " + PASS_ST_MAX.ToString() + " μV。",
											"Measure Lead II, the ST20 amplitude shall be within " + PASS_ST_MIN.ToString() + " ~ " + PASS_ST_MAX.ToString() + " μV。" };
				string[ 	] ar_st_80	= {  "Measure Lead II, the ST80 amplitude shall be within " + PASS_ST_MIN.ToString() + " ~ " + PASS_ST_MAX.ToString() + " μV。",
											"Measure Lead II, the ST80 amplitude shall be within " + PASS_ST_MIN.ToString() + " ~ " + PASS_ST_MAX.ToString() + " μV。",
											"Measure Lead II, the ST80 amplitude shall be within " + PASS_ST_MIN.ToString() + " ~ " + PASS_ST_MAX.ToString() + " μV。",
											"Measure Lead II, the ST80 amplitude shall be within " + PASS_ST_20110_MIN.ToString() + " ~ " + PASS_ST_20110_MAX.ToString() + " μV。",
											"Measure Lead II, the ST80 amplitude shall be within " + PASS_ST_20160_MIN.ToString() + " ~ " + PASS_ST_20160_MAX.ToString() + " μV。",
											"Measure Lead II, the ST80 amplitude shall be within " + PASS_ST_MIN.ToString() + " ~ " + PASS_ST_MAX.ToString() + " μV。",
											"Measure Lead II, the ST80 amplitude shall be within " + PASS_ST_MIN.ToString() + " ~ " + PASS_ST_MAX.ToString() + " μV。" };

				switch( dataGridView.CurrentCell.RowIndex )
				{
				case R_INDEX:		return ar_r[		dataGridView.CurrentCell.ColumnIndex - 1 ];
				case S_INDEX:		return ar_s[		dataGridView.CurrentCell.ColumnIndex - 1 ];
				case ST_20_INDEX:	return ar_st_20[	dataGridView.CurrentCell.ColumnIndex - 1 ];
				case ST_80_INDEX:	return ar_st_80[	dataGridView.CurrentCell.ColumnIndex - 1 ];
				// The noise and slope rows give the same text for every column.
				case NOISE_INDEX:	return "Measure Lead II, the ring noise shall be within ±25 μV";
				case SLOPE_ROW_INDEX:return "Measure Lead II, the slope of the ST-segments shell not exceed 0.05 mV/s";
				}
				return "";
			}
		}

		public bool SaveTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot )
		{
			XmlElement	xmlTestResult	= controller.CreateTestResultNode( xmlDoc );
			XmlElement	xmlNode			= xmlDoc.CreateElement( "TestResult" );
			xmlTestResult.AppendChild( xmlNode );

			XmlElement	xmlSettings	= xmlDoc.CreateElement( "Columns" );
			// Columns lists every header, the label column included, so a saved attribute "indexN"
			// lines up with grid column N.
			for ( int col = 0; col < dataGridView.ColumnCount; col++ )
			{
				XmlElement	xmlSetting	= xmlDoc.CreateElement( "Column" );
				xmlSetting.SetAttribute( "name", 	dataGridView.Columns[ col ].HeaderText );
				xmlSettings.AppendChild( xmlSetting );
			}
			xmlNode.AppendChild( xmlSettings );

			// Commits a value that is still being typed so that it is saved too.
			dataGridView.EndEdit();
			XmlElement	xmlResults	= xmlDoc.CreateElement( "Results" );
			for ( int row = 0; row < dataGridView.RowCount; row ++ )
			{
				XmlElement	xmlResult	= xmlDoc.CreateElement( "Result" );
				// Column 0 always holds a label here, because the constructor sets it and
				// AllowUserToAddRows is false.
				xmlResult.SetAttribute( "name", 	dataGridView.Rows[ row ].Cells[0].Value.ToString() );
				for ( int col = 1; col < dataGridView.ColumnCount; col++ )
				{
					DataGridViewCell	cell = dataGridView.Rows[ row ].Cells[ col ];
					// Cells never edited are null and are left out, while cleared cells hold ""
					// and are written as empty attributes. A verdict is written only when Tag is
					// set: 1 gives "True" and 0 gives "Fail".
					if ( cell.Value != null )
					{
						xmlResult.SetAttribute( "index" + col.ToString(),	cell.Value.ToString() );
						if ( cell.Tag != null )
							xmlResult.SetAttribute( "verdict" + col.ToString(),	((int)cell.Tag == 1) ? "True" : "Fail" );
					}
				}
				xmlResults.AppendChild( xmlResult );
			}
			xmlNode.AppendChild( xmlResults );

			// The result node is attached to the root only once it is fully built.
			xmlRoot.AppendChild( xmlTestResult );
			return true;
		}

		public bool LoadTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot )
		{
			// Result elements are matched to grid rows by their order; their name attribute is not
			// read back.
			XmlNodeList		nNodes	= xmlRoot.SelectNodes( "./TestResult/Results/Result" );
			if ( nNodes == null )
				return true;
			int		row = 0;
			foreach ( XmlElement xmlResult in nNodes )
			{
				for ( int i = 1; i < dataGridView.ColumnCount; i++ )
				{
					DataGridViewCell	cell = dataGridView.Rows[ row ].Cells[ i ];
					xmlResult.GetAttribute( "index" + i.ToString() );
					// GetAttribute gives "" for a missing attribute. CalculateVerdict then returns
					// early, so the cell's colour and Tag are reset beforehand.
					cell.Value		= xmlResult.GetAttribute( "index" + i.ToString() );
					cell.Tag		= null;
					cell.Style.ForeColor	= Color.Empty;
					CalculateVerdict( cell );
				}
				row++;
			}

			return true;
		}

		public void ClearAll()
		{
			// Commits any open edit before the loop, so the loop's empty values are what stay in
			// the cells.
			dataGridView.EndEdit();
			// Column 0 is skipped so the row labels remain. Tags and colours are reset as well.
			foreach ( DataGridViewRow row in dataGridView.Rows )
			{
				int	cell_index = 0;
				foreach ( DataGridViewCell cell in row.Cells )
				{
					if ( cell_index != 0 )
					{
						cell.Value = "";
						cell.Tag = null;
						cell.Style.ForeColor = Color.Empty;
					}
					cell_index++;
				}
			}
		}

		public void CheckLicense()
		{
		}

		private bool CalculateVerdict( DataGridViewCell cell )
		{
			// An empty value returns without changing colour or Tag, so callers that need a reset
			// must do it themselves.
			if ( cell.Value == null || cell.Value.ToString() == "" )
				return false;

			// Double.Parse uses the current culture and throws on text that is not a number.
			double		value = Double.Parse( cell.Value.ToString() );
			bool		pass = false;
			switch ( cell.RowIndex )
			{
			// In the CAL20200 column, R passes only at 0, so 2000 fails there; in the other
			// columns 2000 passes.
			case R_INDEX:
				if ( cell.ColumnIndex == COL_CAL20200_INDEX )
					pass = (value == 0);
				else
					pass = (PASS_R_MIN <= value) && (value <= PASS_R_MAX);
				break;
			case S_INDEX:
				if ( cell.ColumnIndex == COL_CAL20100_INDEX )
					pass = (value == 0);
				else if ( cell.ColumnIndex == COL_CAL20110_INDEX )
					pass = (value == 0);
				else if ( cell.ColumnIndex == COL_CAL20160_INDEX )
					pass = (value == 0);
				else
					pass = (PASS_S_MIN <= value) && (value <= PASS_S_MAX);
				break;
			// Example: -200 passes in the CAL20110 column but fails in CAL20000, where 0 passes
			// instead.
			case ST_20_INDEX:
				if ( cell.ColumnIndex == COL_CAL20110_INDEX )
					pass = (PASS_ST_20110_MIN <= value) && (value <= PASS_ST_20110_MAX);
				else if ( cell.ColumnIndex == COL_CAL20160_INDEX )
					pass = (PASS_ST_20160_MIN <= value) && (value <= PASS_ST_20160_MAX);
				else
					pass = (PASS_ST_MIN <= value) && (value <= PASS_ST_MAX);
				break;
			case ST_80_INDEX:
				if ( cell.ColumnIndex == COL_CAL20110_INDEX )
					pass = (PASS_ST_20110_MIN <= value) && (value <= PASS_ST_20110_MAX);
				else if ( cell.ColumnIndex == COL_CAL20160_INDEX )
					pass = (PASS_ST_20160_MIN <= value) && (value <= PASS_ST_20160_MAX);
				else
					pass = (PASS_ST_MIN <= value) && (value <= PASS_ST_MAX);
				break;
			// With no lower limit, any negative noise value passes, for example -100.
			case NOISE_INDEX:
				pass = value <= PASS_NOISE_MAX;
				break;
			case SLOPE_ROW_INDEX:
				pass = value <= PASS_SLOPE;
				break;
			}

			// SaveTestResult reads the Tag to write the verdict attribute.
			cell.Style.ForeColor	= pass ? Color.Black : Color.Red;
			cell.Tag				= pass ? 1 : 0;
			return pass;
		}

		private void onDataGridViewCellValidating( object sender, DataGridViewCellValidatingEventArgs e )
		{
			// Every cell edit goes through the shared numeric check before it is committed.
			TestSettingViewerExtensions.ValidateDataGridViewCellDouble( sender, e, "" );
		}

		private void onDataGridViewCellEnter( object sender, DataGridViewCellEventArgs e )
		{
			// When focus lands on the read-only label column, it moves to the first measurement
			// cell of the same row.
			if ( e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count )
			{
				// Setting CurrentCell inside CellEnter is a reentrant call that the grid rejects,
				// so the move is posted to run after the event has finished.
				this.BeginInvoke( new Action( () =>
				{
					dataGridView.CurrentCell = dataGridView.Rows[ e.RowIndex ].Cells[1];
				}));
			}
		}

		private void onDataCellEndEdit( object sender, DataGridViewCellEventArgs e )
		{
			if ( dataGridView.CurrentCell == null )
				return ;
			// Checks the cell that was just edited, which is still the current cell when
			// CellEndEdit fires.
			CalculateVerdict( dataGridView.CurrentCell );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Because AllowUserToAddRows is false, the grid has no blank new-row, so RowCount stays
		/// six and every row has a label. The label column is read-only, and EditOnKeystroke starts
		/// editing as soon as the user types.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridView	= new DataGridView();
			this.colHeader		= new DataGridViewTextBoxColumn();
			this.Col0			= new DataGridViewTextBoxColumn();
			this.col2			= new DataGridViewTextBoxColumn();
			this.col100			= new DataGridViewTextBoxColumn();
			this.col110			= new DataGridViewTextBoxColumn();
			this.col160			= new DataGridViewTextBoxColumn();
			this.col200			= new DataGridViewTextBoxColumn();
			this.col500			= new DataGridViewTextBoxColumn();
			((ISupportInitialize)this.dataGridView).BeginInit();
			this.SuspendLayout();

			this.dataGridView.AllowUserToAddRows			= false;
			this.dataGridView.AllowUserToDeleteRows			= false;
			this.dataGridView.AllowUserToResizeRows			= false;
			this.dataGridView.AutoSizeColumnsMode			= DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView.ColumnHeadersHeightSizeMode	= DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange( new DataGridViewColumn[]{ this.colHeader, this.Col0, this.col2, this.col100, this.col110, this.col160, this.col200, this.col500 } );
			this.dataGridView.Dock							= DockStyle.Fill;
			this.dataGridView.EditMode						= DataGridViewEditMode.EditOnKeystroke;
			this.dataGridView.Location						= new Point( 3, 0 );
			this.dataGridView.Margin						= new Padding( 3, 3, 10, 3 );
			this.dataGridView.MultiSelect					= false;
			this.dataGridView.Name							= "dataGridView";
			this.dataGridView.RowHeadersVisible				= false;
			this.dataGridView.RowHeadersWidth				= 62;
			this.dataGridView.RowTemplate.Height			= 24;
			this.dataGridView.SelectionMode					= DataGridViewSelectionMode.CellSelect;
			this.dataGridView.Size							= new Size( 821, 177 );
			this.dataGridView.TabIndex						= 0;
			this.dataGridView.CellEndEdit		+= new DataGridViewCellEventHandler( this.onDataCellEndEdit );
			this.dataGridView.CellEnter			+= new DataGridViewCellEventHandler( this.onDataGridViewCellEnter );
			this.dataGridView.CellValidating	+= new DataGridViewCellValidatingEventHandler( this.onDataGridViewCellValidating );

			this.colHeader.AutoSizeMode	= DataGridViewAutoSizeColumnMode.Fill;
			this.colHeader.FillWeight	= 30F;
			this.colHeader.HeaderText	= "Amplitude (μＶ)";
			this.colHeader.MinimumWidth	= 8;
			this.colHeader.Name			= "colHeader";
			this.colHeader.ReadOnly		= true;
			this.colHeader.Resizable	= DataGridViewTriState.False;
			this.colHeader.SortMode		= DataGridViewColumnSortMode.NotSortable;

			this.Col0.AutoSizeMode		= DataGridViewAutoSizeColumnMode.Fill;
			this.Col0.FillWeight		= 10F;
			this.Col0.HeaderText		= "CAL20000";
			this.Col0.MinimumWidth		= 8;
			this.Col0.Name				= "Col0";
			this.Col0.SortMode			= DataGridViewColumnSortMode.NotSortable;

			this.col2.AutoSizeMode		= DataGridViewAutoSizeColumnMode.Fill;
			this.col2.FillWeight		= 10F;
			this.col2.HeaderText		= "CAL20002";
			this.col2.MinimumWidth		= 8;
			this.col2.Name				= "col2";
			this.col2.SortMode			= DataGridViewColumnSortMode.NotSortable;

			this.col100.AutoSizeMode	= DataGridViewAutoSizeColumnMode.Fill;
			this.col100.FillWeight		= 10F;
			this.col100.HeaderText		= "CAL20100";
			this.col100.MinimumWidth	= 8;
			this.col100.Name			= "col100";
			this.col100.SortMode		= DataGridViewColumnSortMode.NotSortable;

			this.col110.AutoSizeMode	= DataGridViewAutoSizeColumnMode.Fill;
			this.col110.FillWeight		= 10F;
			this.col110.HeaderText		= "CAL20110";
			this.col110.MinimumWidth	= 8;
			this.col110.Name			= "col110";
			this.col110.SortMode		= DataGridViewColumnSortMode.NotSortable;

			this.col160.AutoSizeMode	= DataGridViewAutoSizeColumnMode.Fill;
			this.col160.FillWeight		= 10F;
			this.col160.HeaderText		= "CAL20160";
			this.col160.MinimumWidth	= 8;
			this.col160.Name			= "col160";
			this.col160.SortMode		= DataGridViewColumnSortMode.NotSortable;

			this.col200.AutoSizeMode	= DataGridViewAutoSizeColumnMode.Fill;
			this.col200.FillWeight		= 10F;
			this.col200.HeaderText		= "CAL20200";
			this.col200.MinimumWidth	= 8;
			this.col200.Name			= "col200";
			this.col200.SortMode		= DataGridViewColumnSortMode.NotSortable;

			this.col500.AutoSizeMode	= DataGridViewAutoSizeColumnMode.Fill;
			this.col500.FillWeight		= 10F;
			this.col500.HeaderText		= "CAL20500";
			this.col500.MinimumWidth	= 8;
			this.col500.Name			= "col500";
			this.col500.SortMode		= DataGridViewColumnSortMode.NotSortable;

			this.AutoScaleDimensions	= new SizeF( 10F, 25F );
			this.AutoScaleMode			= AutoScaleMode.Font;
			this.Controls.Add( this.dataGridView );
			this.Font					= new Font( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)) );
			this.Margin					= new Padding( 3, 4, 3, 4 );
			this.Name					= "TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_2";
			this.Padding				= new Padding( 3, 0, 10, 0 );
			this.Size					= new Size( 834, 177 );
			((ISupportInitialize)this.dataGridView).EndInit();
			this.ResumeLayout( false );
		}
	}
}
