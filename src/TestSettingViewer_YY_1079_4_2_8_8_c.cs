/*
 * A user control showing one grid per lead tab, where rows are amplitude and rate settings,
 * columns are QRS durations, and the operator types a measured value into each cell. The
 * constructor builds every grid from the designer's tab pages, then switches the tab strip to
 * owner drawing so each tab is painted from its grid's verdicts. The public properties read the
 * selected tab's current cell and parse numbers out of the row and column header text. Verdicts
 * are stored as cell colour and Tag and are recomputed after each edit and after loading, followed
 * by a tab-strip repaint.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa {
  public partial class TestSettingViewer_YY_1079_4_2_8_8_c : UserControl, ITestSettingViewer {

    /// <summary>
    /// Allowed relative deviation: a measured value passes within ±20% of the expected height.
    /// </summary>
    const double PASS_RANGE = 0.2;
    DataGridView[] dataGridViews;

    /// <summary>
    /// Indexed by tab position, so both lead arrays must list their nine entries in the same order
    /// as the tab pages.
    /// </summary>
    readonly string[] outputLead = new string[] {
      "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6"
    };

    readonly string[] measureLead = new string[] {
      "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6"
    };

    readonly string[] colHeader = {
      "", "40 ms (新生/小儿)", "70 ms (成人)", "120 ms (成人/新生/小儿)"
    };

    readonly string[] rowHeader = {
      "0.5 mV, 30 bpm (成人/新生/小儿)",
      "0.5 mV, 200 bpm (成人)",
      "0.5 mV, 250 bpm (新生/小儿)",
      "5 mV, 30 bpm (成人/新生/小儿)",
      "5 mV, 200 bpm (成人)",
      "5 mV, 250 bpm (新生/小儿)",
    };

    public TestSettingViewer_YY_1079_4_2_8_8_c() {
      InitializeComponent();
      InitDataGridView();

      // DrawItem is only raised once the tab control is in an owner-draw mode.
      tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
      tabControlLead.DrawItem += onTabControlLeadDrawItem;
    }

    ////////////////////////////////////////////////////////
    // public methods and properties of Test Setting Viewer

    public string OutputLead { 
      get { return outputLead[tabControlLead.SelectedIndex]; } 
    }

    public string MeasureLead { 
      get { return measureLead[tabControlLead.SelectedIndex]; } 
    }

    public int BPM {
      get {
        var cell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
        if (cell == null) return 0;
        // Splitting on spaces makes token 2 the rate, e.g. "0.5 mV, 200 bpm (成人)" gives "200".
        return Int32.Parse(rowHeader[cell.RowIndex].Split(' ')[2]);
      }
    }

    public double Amplitude {
      get {
        return getAmplitude(dataGridViews[
          tabControlLead.SelectedIndex].CurrentCell);
      }
    }

    public int QRSDuration {
      get {
        var cell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
        if (cell == null) return 0;
        // Token 0 of the column header is the duration, e.g. "70 ms (成人)" gives 70.
        return Int32.Parse(colHeader[cell.ColumnIndex].Split(' ')[0]);
      }
    }

    public bool SaveTestResult(
      ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {

      return TestSettingViewerExtensions.SaveTestResultTable2(
        this, dataGridViews, controller, xmlDoc, xmlRoot, null);
    }

    public bool LoadTestResult(
      ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {

      if (!TestSettingViewerExtensions.LoadTestResultTable2(
        this, dataGridViews, controller, xmlDoc, xmlRoot))
        return false;

      // Recomputes colours and Tags from the loaded values so the tab drawing reflects them.
      foreach (var dataGridView in dataGridViews)
        UpdateAllVerdict(dataGridView);

      return true;
    }

    public void ClearAll() {
      for (int i = 0; i < dataGridViews.Length; i++) 
        TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);

      tabControlLead.Invalidate();
    }

    public void CheckLicense() {}

    public void RecalculateLayout() {
      // Sized from the first grid only, which holds because every grid gets the same rows and
      // header.
      int height = dataGridViews[0].ColumnHeadersHeight;

      foreach (DataGridViewRow row in dataGridViews[0].Rows)
        height += row.Height;

      Height = height + tabControlLead.DisplayRectangle.Top + 
        tabControlLead.Margin.Bottom + 3;
    }

    /////////////
    // private //

    void InitDataGridView() {
      dataGridViews = new DataGridView[tabControlLead.TabCount];
      
      for (int i = 0; i < tabControlLead.TabCount; i++) {
        // Expects each tab page's first control to be its grid; the tab text is kept in Tag.
        dataGridViews[i] = 
          tabControlLead.TabPages[i].Controls[0] as DataGridView;
        dataGridViews[i].Tag = tabControlLead.TabPages[i].Text;

        dataGridViews[i].CellValidating += 
          onDataGridViewCellValidating;
        dataGridViews[i].CellEndEdit += onDataGridViewCellEndEdit;
        dataGridViews[i].CellEnter += onDataGridViewCellEnter;

        for (int c = 0; c < colHeader.Length; c++) {
          dataGridViews[i].Columns.Add("col" + c, colHeader[c]);
          dataGridViews[i].Columns[c].AutoSizeMode = 
            DataGridViewAutoSizeColumnMode.Fill;
          dataGridViews[i].Columns[c].FillWeight = 
            (c == 0) ? col_0_Weight : col_n_Weight;
          dataGridViews[i].Columns[c].SortMode = 
            DataGridViewColumnSortMode.NotSortable;
        }

        foreach (string row in rowHeader)
          dataGridViews[i].Rows.Add(row);

        dataGridViews[i].Columns[0].ReadOnly = true;
        dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;

        // Starts on the first value cell so column 0, the read-only label column, is not current.
        dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
      }
    }

    private double getAmplitude(DataGridViewCell cell) {
      if (cell == null) return 0;
      // Token 0 of the row header is the amplitude in mV, parsed culture-independently so "0.5" is
      // read the same everywhere.
      return Double.Parse(
        rowHeader[cell.RowIndex].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
    }

    void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell) {
      // The label column is not judged. Empty cells are not judged either and lose any earlier
      // colour and Tag.
      if (cell.ColumnIndex == 0) return;
      if (cell.Value == null || cell.Value.ToString() == "") {
        cell.Style.ForeColor = Color.Empty;
        cell.Tag = null;
        return;
      }

      // Expected height at 10 mm per mV: 0.5 mV gives 5 mm, passing from 4 to 6; 5 mV gives 50 mm,
      // passing from 40 to 60.
      double ampl = getAmplitude(cell) * 10.0; // mm
      double value = Double.Parse(cell.Value.ToString());
      bool isPass = ampl * (1.0 - PASS_RANGE) <= value && 
        value <= ampl * (1.0 + PASS_RANGE);

      cell.Style.ForeColor = (isPass) ? Color.Black : Color.Red;
      // Tag 1 marks a pass and 0 a fail; empty cells keep a null Tag.
      cell.Tag = (isPass) ? 1 : 0;
    }

    void UpdateAllVerdict(DataGridView dataGridView) {
      foreach (DataGridViewRow row in dataGridView.Rows)
        foreach (DataGridViewCell cell in row.Cells)
          CalculateVerdict(dataGridView, cell);

      tabControlLead.Invalidate();
    }

    //////////////
    // constant //

    const float col_0_Weight = 1.5f;
    const float col_n_Weight = 1.0f;

    ////////////////
    // UI methods //

    void onDataGridViewCellValidating(object sender,
      DataGridViewCellValidatingEventArgs e) {

      TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
    }

    void onDataGridViewCellEnter(object sender, 
      DataGridViewCellEventArgs e) {

      TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
    }

    void onDataGridViewCellEndEdit(object sender, 
      DataGridViewCellEventArgs e) {

      var dataGridView = sender as DataGridView;
      if (dataGridView.CurrentCell == null) return;

      // The edited cell is still current when editing ends, so only it is re-judged before the tab
      // strip repaints.
      CalculateVerdict(dataGridView, dataGridView.CurrentCell);
      tabControlLead.Invalidate();
    }

    void onTabControlLeadDrawItem(object sender,
      DrawItemEventArgs e) {

      // Each tab is drawn from the grid at the same index as the tab being painted.
      TestSettingViewerExtensions.DrawTabControlByVerdict(
        e, sender as TabControl, dataGridViews[e.Index]);
    }
  }
}
