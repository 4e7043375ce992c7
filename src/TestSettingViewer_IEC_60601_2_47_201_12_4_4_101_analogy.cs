/*
 * Two WinForms user controls implement ITestSettingViewer, and each shows a grid of measured
 * values whose cells are colored by pass or fail. The first control has three tabs, each holding
 * one grid. Its rows are amplitudes and its columns are DC offsets, and the selected tab plus that
 * grid's current cell drive the lead, offset, amplitude and limit properties. The second control
 * uses one grid, with three channel columns and sensitivity rows, and checks values against fixed
 * limits. In both controls, edited and loaded values go through CalculateVerdict, which sets the
 * cell's ForeColor and stores 1 or 0 in its Tag. Saving, loading, clearing, input validation and
 * tab drawing are delegated to TestSettingViewerExtensions.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace MivoZa
{
   /// <summary>
   /// Per-channel amplitude table: the tab index selects the channel, the row gives the expected
   /// amplitude and the column gives the DC offset.
   /// </summary>
   public class TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_analogy : UserControl, ITestSettingViewer
   {
      public const double PASS_RANGE = 0.10; // +/-10 %
      public const double PASS_DIFF  = 0.05; // mV
   
      /// <summary>
      /// The text before the first space in each label is parsed as the expected amplitude in mV,
      /// so "0.5 mV" gives 0.5. Every get returns a new array, and the grid rows are built from it.
      /// </summary>
      protected virtual string[  ]  rowHeader { get { return new string[ ]  { "0.5 mV", "1 mV", "2 mV", "6 mV"}; } }
      /// <summary>
      /// Indexed by the selected tab index, so its order must match the tab order Channel 1, 2, 3.
      /// </summary>
      private readonly string[]     outputLeads = new string[] { "RA", "V1", "V3" };
      private readonly string[]     measureLeads = new string[] { "Channel 1", "Channel 2", "Channel 3" };
      /// <summary>
      /// Column 0 holds the row labels. DCOffset parses the text before the space in the other
      /// headers, so "-300 mV" gives -300.
      /// </summary>
      private readonly string[]     colHeader = new string[]   { "Amplitude", "0 mV", "300 mV", "-300 mV" }; 
      /// <summary>
      /// Filled by InitDataGridView in tab order, so index i is the grid on tab i.
      /// </summary>
      private DataGridView[]        dataGridViews;

      private System.ComponentModel.IContainer components = null;
      private TabControl            tabControlLead;
      private TabPage               tabPageChannel1;
      private DataGridView          dataGridViewC1;
      private TabPage               tabPageChannel2;
      private DataGridView          dataGridViewC2;
      private TabPage               tabPageChannel3;
      private DataGridView          dataGridViewC3;

      public TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_analogy( )
      {
         InitializeComponent( );

         // Must run after InitializeComponent, because it reads the grids out of the tab pages
         // built there.
         InitDataGridView( );

         this.tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
         this.tabControlLead.DrawItem += new System.Windows.Forms.DrawItemEventHandler( this.onTabControlLeadDrawItem );
      }

      public string OutputLead { get { return outputLeads[tabControlLead.SelectedIndex]; } }
      public string MeasureLead { get { return measureLeads[tabControlLead.SelectedIndex]; } }
      public int DCOffset
      {
         get
         {
            DataGridViewCell cell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
            // For example, a current cell in column 2 reads "300 mV" and returns 300. A null cell
            // or a label cell returns 0.
            return cell == null || cell.ColumnIndex == 0 ? 0 : int.Parse( colHeader[cell.ColumnIndex].Split( ' ' )[0] );
         }
      }

      public double Amplitude     { get { return getAmplitude( dataGridViews[tabControlLead.SelectedIndex].CurrentCell ); } }
      public double PASS_MAX      { get { return getPassMax( dataGridViews[tabControlLead.SelectedIndex].CurrentCell ); } }
      public double PASS_MIN      { get { return getPassMin( dataGridViews[tabControlLead.SelectedIndex].CurrentCell ); } }

      public bool SaveTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot ) 
      { 
         return TestSettingViewerExtensions.SaveTestResultTable2( this as ITestSettingViewer, dataGridViews, controller, xmlDoc, xmlRoot, null ); 
      }

      public bool LoadTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot ) 
      { 
         // Once loading succeeds, colors and Tags are rebuilt from the loaded values. The tabs are
         // then invalidated so they repaint with the new verdicts.
         if ( !TestSettingViewerExtensions.LoadTestResultTable2( this, dataGridViews, controller, xmlDoc, xmlRoot ) )
         {
            return false;
         }

         for ( int i = 0; i < dataGridViews.Length; i++ )
         {
            foreach (DataGridViewRow row in dataGridViews[i].Rows)
            {
               foreach (DataGridViewCell cell in row.Cells)
               {
                  CalculateVerdict( cell );
               }
            }
         }

         tabControlLead.Invalidate( );

         return true;
      }

      public void ClearAll( )
      {
         for ( int i = 0; i < dataGridViews.Length; i++ )
         {
            TestSettingViewerExtensions.ClearTestResultTable1( dataGridViews[i] );
         }

         tabControlLead.Invalidate( );
      }

      public void CheckLicense( )
      {
      }

      public void RecalculateLayout( )
      {
         // Only the first grid is measured, since every tab has the same header row and the same
         // rowHeader rows. The tab strip height, the bottom margin and 3 px are added to fit the
         // whole table without scrolling.
         int height = dataGridViews[0].ColumnHeadersHeight;
         foreach ( DataGridViewRow row in dataGridViews[0].Rows )
         {
            height += row.Height;
         }
         this.Height = height + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
      }

      protected void InitDataGridView( )
      {
         // Assumes each tab page has its grid as its first control, as SetupChannelPage arranges.
         dataGridViews = new DataGridView[tabControlLead.TabCount];

         for ( int i = 0; i < tabControlLead.TabCount; i++ )
         {
            dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
            // The Tag holds the tab caption, such as "Channel 1".
            dataGridViews[i].Tag = tabControlLead.TabPages[i].Text;
            dataGridViews[i].CellValidating += new DataGridViewCellValidatingEventHandler( this.onDataGridViewCellValidating );
            dataGridViews[i].CellEndEdit += new DataGridViewCellEventHandler( this.onDataGridViewCellEndEdit );
            dataGridViews[i].CellEnter += new DataGridViewCellEventHandler( this.onDataGridViewCellEnter );

            for ( int j = 0; j < colHeader.Length; j++ )
            {
               dataGridViews[i].Columns.Add( "col" + j, colHeader[j] );
               dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
               // The label column gets 0.6 of the fill weight of each data column.
               dataGridViews[i].Columns[j].FillWeight = j == 0? 0.6f : 1.0f;
               dataGridViews[i].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            foreach ( string header in rowHeader )
            {
               // Each row starts with only its label filled; the data cells stay empty until
               // edited or loaded.
               dataGridViews[i].Rows.Add( new object[  ]  { header } );
            }

            dataGridViews[i].Columns[0].ReadOnly = true;
            dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;
            // Starts on the first data cell, so Amplitude, DCOffset and the limits have values
            // before the user clicks.
            dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
         }
      }

      private double getAmplitude( DataGridViewCell cell ) 
      { 
         return cell == null || cell.ColumnIndex == 0 ? 0 : double.Parse( rowHeader[cell.RowIndex].Split( ' ' )[0] ); 
      }

      /// <summary>
      /// The tolerance is the larger of 10 % of the amplitude and 0.05 mV. At 0.5 mV both give
      /// 0.05, so the pass band is 0.45 to 0.55. At 6 mV the tolerance is 0.6, so the band is 5.4
      /// to 6.6. Label cells return 0.
      /// </summary>
      private double getPassMax( DataGridViewCell cell )
      {
         if ( cell == null || cell.ColumnIndex == 0 ) { return 0; }

         double ampl = getAmplitude( cell );
         double diff = Math.Max( ampl * PASS_RANGE, PASS_DIFF );
         return ampl + diff;
      }

      private double getPassMin( DataGridViewCell cell )
      {
         if ( cell == null || cell.ColumnIndex == 0 ) { return 0; }

         double ampl = getAmplitude( cell );
         double diff = Math.Max( ampl * PASS_RANGE, PASS_DIFF );
         return ampl - diff;
      }


      /// <summary>
      /// Label cells and empty cells are skipped, so they keep any earlier color and Tag. The
      /// limits are inclusive, and a pass stores Tag 1 while a fail stores Tag 0 in red.
      /// </summary>
      private void CalculateVerdict( DataGridViewCell cell )
      {
         if (  cell.ColumnIndex == 0
            || cell.Value == null 
            || cell.Value.ToString(  ) == "" )
         {
            return;
         }

         double v = double.Parse( cell.Value.ToString(  ) );
         bool pass = getPassMin(cell) <= v && v <= getPassMax(cell);

         cell.Style.ForeColor = pass? System.Drawing.Color.Black : System.Drawing.Color.Red;
         cell.Tag = pass? 1 : 0; 
      }

      private void onDataGridViewCellValidating( object sender, DataGridViewCellValidatingEventArgs e )
      {
         // Only non-negative floating-point input is accepted, which lets CalculateVerdict parse
         // the value later.
         TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat( sender, e, "" );
      }

      private void onDataGridViewCellEnter( object sender, DataGridViewCellEventArgs e )
      {
         TestSettingViewerExtensions.DisableColumn0Selection( sender, e, this );
      }

      private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
         var dgv = sender as DataGridView;

         // The verdict is computed for the grid's current cell, which is the cell that just
         // finished editing.
         if ( dgv.CurrentCell == null ) { return; }

         CalculateVerdict( dgv.CurrentCell );

         // The tab is repainted so its look follows the new verdict.
         tabControlLead.Invalidate( );
      }

      private void onTabControlLeadDrawItem( object sender, DrawItemEventArgs e )
      {
         // e.Index picks the grid that belongs to the tab being drawn.
         TestSettingViewerExtensions.DrawTabControlByVerdict( e, sender as TabControl, dataGridViews[e.Index] );
      }

      protected override void Dispose( bool disposing )
      {
         if ( disposing && components != null )
         {
            components.Dispose( );
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Builds the three tab pages, each with one grid. Layout and grid initialization stay
      /// suspended until every property is set.
      /// </summary>
      private void InitializeComponent( )
      {
         this.tabControlLead = new TabControl( );
         this.tabPageChannel1 = new TabPage( );
         this.dataGridViewC1 = new DataGridView( );
         this.tabPageChannel2 = new TabPage( );
         this.dataGridViewC2 = new DataGridView( );
         this.tabPageChannel3 = new TabPage( );
         this.dataGridViewC3 = new DataGridView( );

         this.tabControlLead.SuspendLayout( );
         this.tabPageChannel1.SuspendLayout( );
         ( (System.ComponentModel.ISupportInitialize)this.dataGridViewC1 ).BeginInit( );
         this.tabPageChannel2.SuspendLayout( );
         ( (System.ComponentModel.ISupportInitialize)this.dataGridViewC2 ).BeginInit( );
         this.tabPageChannel3.SuspendLayout( );
         ( (System.ComponentModel.ISupportInitialize)this.dataGridViewC3 ).BeginInit( );
         this.SuspendLayout( );

         this.tabControlLead.Controls.Add( this.tabPageChannel1 );
         this.tabControlLead.Controls.Add( this.tabPageChannel2 );
         this.tabControlLead.Controls.Add( this.tabPageChannel3 );
         this.tabControlLead.Dock = DockStyle.Fill;
         this.tabControlLead.Location = new Point( 3, 0 );
         this.tabControlLead.Name = "tabControlLead";
         this.tabControlLead.SelectedIndex = 0;
         this.tabControlLead.Size = new Size( 462, 233 );
         this.tabControlLead.TabIndex = 9;

         SetupChannelPage( this.tabPageChannel1, "tabPageChannel1", "Channel 1", 0, this.dataGridViewC1, "dataGridViewC1", 0 );
         SetupChannelPage( this.tabPageChannel2, "tabPageChannel2", "Channel 2", 1, this.dataGridViewC2, "dataGridViewC2", 1 );
         SetupChannelPage( this.tabPageChannel3, "tabPageChannel3", "Channel 3", 2, this.dataGridViewC3, "dataGridViewC3", 0 );

         this.AutoScaleDimensions = new SizeF( 7F, 15F );
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add( this.tabControlLead );
         this.Font = new Font( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0 );
         this.Margin = new Padding( 3, 4, 3, 4 );
         this.Name = "TestSettingViewer_IEC_60601_2_47_201_12_4_4_101";
         this.Padding = new Padding( 3, 0, 10, 0 );
         this.Size = new Size( 475, 233 );

         this.tabControlLead.ResumeLayout( false );
         this.tabPageChannel1.ResumeLayout( false );
         ( (System.ComponentModel.ISupportInitialize)this.dataGridViewC1 ).EndInit( );
         this.tabPageChannel2.ResumeLayout( false );
         ( (System.ComponentModel.ISupportInitialize)this.dataGridViewC2 ).EndInit( );
         this.tabPageChannel3.ResumeLayout( false );
         ( (System.ComponentModel.ISupportInitialize)this.dataGridViewC3 ).EndInit( );
         this.ResumeLayout( false );
      }

      /// <summary>
      /// Applies the settings that all channel pages and grids share.
      /// </summary>
      private static void SetupChannelPage( TabPage page, string pageName, string text, int pageTabIndex, DataGridView grid, string gridName, int gridTabIndex )
      {
         page.Controls.Add( grid );
         page.Location = new Point( 4, 24 );
         page.Name = pageName;
         page.Size = new Size( 454, 205 );
         page.TabIndex = pageTabIndex;
         page.Text = text;
         page.UseVisualStyleBackColor = true;

         // Users cannot add or delete rows, so each grid keeps exactly the rowHeader rows that the
         // height and amplitude logic rely on.
         grid.AllowUserToAddRows = false;
         grid.AllowUserToDeleteRows = false;
         grid.AllowUserToResizeRows = false;
         grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         grid.Dock = DockStyle.Fill;
         grid.EditMode = DataGridViewEditMode.EditOnKeystroke;
         grid.Location = new Point( 0, 0 );
         grid.MultiSelect = false;
         grid.Name = gridName;
         grid.RowHeadersVisible = false;
         grid.RowHeadersWidth = 62;
         grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
         grid.RowTemplate.Height = 24;
         grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
         grid.Size = new Size( 454, 205 );
         grid.TabIndex = gridTabIndex;
      }
   }

   /// <summary>
   /// Sensitivity table in one grid: the columns are channels 1 to 3, the rows are sensitivity
   /// settings, and every cell is judged against one fixed band.
   /// </summary>
   public class TestSettingViewer_IEC_60601_2_47_201_12_4_4_104 : UserControl, ITestSettingViewer
   {
      /// <summary>
      /// The band is inclusive, so a reading of 1.8 or 2.2 passes.
      /// </summary>
      public const double PASS_MAX = 2.2;
      public const double PASS_MIN = 1.8;
   
      /// <summary>
      /// Indexed by the current cell's column. Element 0 is blank for the label column.
      /// </summary>
      private readonly string[]     outputLeads = new string[] { "", "RA", "V1", "V3" };
      private readonly string[]     measureLeads = new string[] { "", "Channel 1", "Channel 2", "Channel 3" };
      private readonly string[]     rowHeaders = new string[] { "5 mm/mV", "10 mm/mV", "20 mm/mV" };

      private System.ComponentModel.IContainer components = null;
      private DataGridView                     dataGridView;
      private DataGridViewTextBoxColumn        colHeader;
      private DataGridViewTextBoxColumn        col1;
      private DataGridViewTextBoxColumn        col2;
      private DataGridViewTextBoxColumn        col3;

      public TestSettingViewer_IEC_60601_2_47_201_12_4_4_104( )
      {
         InitializeComponent( );

         // Rows are added after InitializeComponent, once the four columns exist. Each row starts
         // with only its label.
         foreach ( string v in rowHeaders )
         {
            dataGridView.Rows.Add( new object[]{ v } );
         }
      }

      public void RecalculateLayout( )
      {
         int height = dataGridView.ColumnHeadersHeight;
         foreach ( DataGridViewRow row in dataGridView.Rows )
         {
            height += row.Height;
         }
         // The grid docks to fill the control, so the control's height becomes the header height
         // plus all row heights plus 2 px.
         this.Height = height + 2;
      }

      /// <summary>
      /// Returns "" when there is no current cell or the current cell is in the label column.
      /// </summary>
      public string OutputLead { get { return dataGridView.CurrentCell == null ? "" : outputLeads[dataGridView.CurrentCell.ColumnIndex]; } }
      public string MeasureLead { get { return dataGridView.CurrentCell == null ? "" : measureLeads[dataGridView.CurrentCell.ColumnIndex]; } }

      public bool SaveTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot ) 
      {
         return TestSettingViewerExtensions.SaveTestResultTable1( this as ITestSettingViewer, dataGridView, controller, xmlDoc, xmlRoot, null );
      }

      public bool LoadTestResult( ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot ) 
      {
         if ( !TestSettingViewerExtensions.LoadTestResultTable1( this as ITestSettingViewer, dataGridView, controller, xmlDoc, xmlRoot ) )
         {
            return false;
         }

         // Loaded values get their color and Tag recomputed here, the same as edited values.
         foreach ( DataGridViewRow row in dataGridView.Rows )
         {
            foreach ( DataGridViewCell cell in row.Cells )
            {
               CalculateVerdict( cell );
            }
         }

         return true;
      }

      public void ClearAll( )
      {
         TestSettingViewerExtensions.ClearTestResultTable1( dataGridView );
      }

      public void CheckLicense( )
      {
      }


      private void CalculateVerdict( DataGridViewCell cell )
      {
         // The label column has no measured value to judge.
         if ( cell.ColumnIndex == 0 ) { return;  }

         if (  cell.Value == null 
            || cell.Value.ToString(  ) == "" )
         {
            return;
         }

         double v = double.Parse( cell.Value.ToString(  ) );
         bool pass = PASS_MIN <= v && v <= PASS_MAX;

         cell.Style.ForeColor = pass? System.Drawing.Color.Black : System.Drawing.Color.Red;
         cell.Tag = pass? 1 : 0; 
      }

      private void onDataGridViewCellValidating( object sender, DataGridViewCellValidatingEventArgs e )
      {
         TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat( sender, e, "" );
      }

      private void onDataGridViewCellEnter( object sender, DataGridViewCellEventArgs e )
      {
         TestSettingViewerExtensions.DisableColumn0Selection( sender, e, this );
      }

      private void onDataCellEndEdit( object sender, DataGridViewCellEventArgs e )
      {
         if ( dataGridView.CurrentCell == null ) { return; }

         // This control has no tabs, so nothing else needs to be repainted after the verdict.
         CalculateVerdict( dataGridView.CurrentCell ); 
      }

      protected override void Dispose( bool disposing )
      {
         if ( disposing && components != null )
         {
            components.Dispose( );
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Creates the grid and its four columns and wires the edit, enter and validation handlers.
      /// </summary>
      private void InitializeComponent( )
      {
         this.dataGridView = new DataGridView( );
         this.colHeader = new DataGridViewTextBoxColumn( );
         this.col1 = new DataGridViewTextBoxColumn( );
         this.col2 = new DataGridViewTextBoxColumn( );
         this.col3 = new DataGridViewTextBoxColumn( );

         ( (System.ComponentModel.ISupportInitialize)this.dataGridView ).BeginInit( );
         this.SuspendLayout( );

         this.dataGridView.AllowUserToAddRows = false;
         this.dataGridView.AllowUserToDeleteRows = false;
         this.dataGridView.AllowUserToResizeRows = false;
         this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
         this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dataGridView.Columns.AddRange( new DataGridViewColumn[] { this.colHeader, this.col1, this.col2, this.col3 } );
         this.dataGridView.Dock = DockStyle.Fill;
         this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
         this.dataGridView.Location = new Point( 3, 0 );
         this.dataGridView.Margin = new Padding( 3, 3, 10, 3 );
         this.dataGridView.MultiSelect = false;
         this.dataGridView.Name = "dataGridView";
         this.dataGridView.RowHeadersVisible = false;
         this.dataGridView.RowHeadersWidth = 62;
         this.dataGridView.RowTemplate.Height = 24;
         this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
         this.dataGridView.Size = new Size( 821, 177 );
         this.dataGridView.TabIndex = 0;
         this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler( this.onDataCellEndEdit );
         this.dataGridView.CellEnter += new DataGridViewCellEventHandler( this.onDataGridViewCellEnter );
         this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler( this.onDataGridViewCellValidating );

         SetupColumn( this.colHeader, "colHeader", "" );
         this.colHeader.MinimumWidth = 8;
         this.colHeader.ReadOnly = true;
         this.colHeader.Resizable = DataGridViewTriState.False;

         SetupColumn( this.col1, "col1", "Channel 1" );
         SetupColumn( this.col2, "col2", "Channel 2" );
         SetupColumn( this.col3, "col3", "Channel 3" );

         this.AutoScaleDimensions = new SizeF( 7F, 15F );
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add( this.dataGridView );
         this.Font = new Font( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0 );
         this.Margin = new Padding( 3, 4, 3, 4 );
         this.Name = "TestSettingViewer_IEC_60601_2_47_201_12_4_4_104";
         this.Padding = new Padding( 3, 0, 10, 0 );
         this.Size = new Size( 834, 177 );

         ( (System.ComponentModel.ISupportInitialize)this.dataGridView ).EndInit( );
         this.ResumeLayout( false );
      }

      /// <summary>
      /// Data columns share the fill width equally and cannot be sorted, so the row order stays
      /// fixed.
      /// </summary>
      private static void SetupColumn( DataGridViewTextBoxColumn column, string name, string headerText )
      {
         column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
         column.FillWeight = 1F;
         column.HeaderText = headerText;
         column.Name = name;
         column.SortMode = DataGridViewColumnSortMode.NotSortable;
      }
   }
}
