/*
 * A WinForms user control for entering sine-wave test readings for nine ECG leads, one tab and one
 * grid per lead, and for reporting the signal settings that belong to the selected cell. Each
 * position in datatGridViewList and tableData belongs to one lead, and currentLead, changed only
 * when the tab selection changes, decides which grid and which Table225_103_sine the public
 * properties read. When a cell edit ends, that lead's table recomputes its data and the tab
 * headers are repainted in colours taken from each table. The amplitude and offset settings and
 * every lead's rows are written under a TestResult element and read back by matching each lead's
 * Results title, built from LeadTexts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

#pragma warning disable CA1416 // Validate platform compatibility

namespace MivoZa
{
  public class TestSettingViewer_GB_9706_225_201_12_4_103_sine : UserControl, ITestSettingViewer
  {
    #region ------ UI Itmes ------

    private Label labelAmplitude;
    /// <summary>
    /// Accepts -40 to 40 mV in 0.1 steps with two decimals and defaults to 3; the Minimum array
    /// sets the decimal sign bit, which makes it -40.
    /// </summary>
    private NumericUpDown numAmplitude;

    private Panel panelSignal;
    private TabControl tabControlLead;
    private TabPage tabPageRA;
    private DataGridView dataGridViewRA;
    private TabPage tabPageLA;
    private TabPage tabPageLL;
    private DataGridView dataGridViewLL;
    private TabPage tabPageV1;
    private DataGridView dataGridViewV1;
    private TabPage tabPageV2;
    private DataGridView dataGridViewV2;
    private TabPage tabPageV3;
    private DataGridView dataGridViewV3;
    private TabPage tabPageV4;
    private DataGridView dataGridViewV4;
    private TabPage tabPageV5;
    private DataGridView dataGridViewV5;
    private TabPage tabPageV6;
    private DataGridView dataGridViewV6;
    private DataGridView dataGridViewLA;

    #endregion

    #region ------ 探头功能 ------
    private Label labelAmpUnit;
    private Label labelPosDCOffsetBeginMV;
    /// <summary>
    /// Accepts 0 to 1000 mV and defaults to 300; DCOffset returns this value for grid columns 2 and
    /// 3.
    /// </summary>
    private NumericUpDown numPosDCOffset;
    private Label label1;
    /// <summary>
    /// Accepts -1000 to 0 mV and defaults to -300 (sign bit set in the decimal arrays); DCOffset
    /// returns this value for column 4 and above.
    /// </summary>
    private NumericUpDown numNegDCOffset;
    protected Label label2;
    protected Label labelPosDCOffsetBegin;
    #endregion

    #region ------ auto private properties ------
    public string CurrentSignalType
    {
      get
      {
        // Reads the selected lead's grid, so the result follows both the active tab and that
        // grid's current cell; no cell or column 1 gives "vref", and any other column, including
        // 0, gives "vpp".
        var grid = datatGridViewList[(int)currentLead];
        if (grid.CurrentCell == null)
          return "vref";
        else if (grid.CurrentCell.ColumnIndex == 1)
          return "vref";
        return "vpp";
      }
    }

    public OutputLead OutputLead
    {
      get { return currentLead; }
    }

    public string Lead
    {
      get
      {
        // The order here differs from LeadTexts: index 0 gives "II" here but "RA" there, so the
        // two arrays are not interchangeable.
        string[] texts = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        return texts[(int)currentLead];
      }
    }

    /// <summary>
    /// 输出信号振幅 mV
    /// </summary>
    public double Amplitude
    {
      // Converts the decimal control value to double, so the result lies between -40 and 40 mV.
      get { return (double)numAmplitude.Value; }
    }

    /// <summary>
    /// 输出信号频率
    /// </summary>
    public double Frequency
    {
      get
      {
        var tableData = this.tableData[(int)currentLead];
        return tableData.Frequence;
      }
    }

    /// <summary>
    /// 直流偏压
    /// </summary>
    public int DCOffset
    {
      get {
        // Maps the current cell's column to an offset: no cell or columns 0–1 give 0, columns 2–3
        // the positive offset, any later column the negative one; e.g. column 3 with
        // numPosDCOffset at 300 returns 300. Fractional control values are truncated by the int
        // cast.
        var grid = datatGridViewList[(int)currentLead];
        if (grid.CurrentCell == null)
          return 0;
        if (grid.CurrentCell.ColumnIndex <= 1)
          return 0;
        if (grid.CurrentCell.ColumnIndex <= 3)
          return (int)numPosDCOffset.Value;
        return (int)numNegDCOffset.Value;
      }
    }


    /// <summary>
    /// 输出信号输出阻抗（无效）
    /// </summary>
    public ImpedanceMode Impedance
    {
      get
      {
        var tableData = this.tableData[(int)currentLead];
        return tableData.Impedance;
      }
    }

    /// <summary>
    /// 符合通过范围的百分比
    /// </summary>
    public double PassRange
    {
      get
      {
        // Takes the reference value from the selected lead's table and hands it back to that
        // table's own PassRange.
        var tableData = this.tableData[(int)currentLead];
        double vref = tableData.Vref();
        return tableData.PassRange(vref);
      }
    }
    #endregion

    #region ------ private fields ------

    /// <summary>
    /// Must equal the number of grids in datatGridViewList and the length of LeadTexts, since loops
    /// index both with it.
    /// </summary>
    private const int TABLE_LEN = 9;
    private const double PASS_RANGE = 0.8;
    /// <summary>
    /// Indexing with (int)currentLead requires OutputLead.RA through V6 to have values 0 to 8 in
    /// the order the grids are added to datatGridViewList.
    /// </summary>
    private OutputLead currentLead;
    private List<DataGridView> datatGridViewList;
    private Table225_103_sine[] tableData;
    /// <summary>
    /// Builds the Results titles that LoadTestResult matches exactly, so renaming an entry stops
    /// earlier saved results for that lead from loading.
    /// </summary>
    private string[] LeadTexts = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
    #endregion
    public TestSettingViewer_GB_9706_225_201_12_4_103_sine()
    {
      // Must run first, because every statement below uses the controls it creates.
      InitializeComponent();

      // These Tags link each tab to its lead; onTabPageSelectedIndexChanged and
      // onTabControlLeadDrawItem both read them, and the draw handler casts them to int without a
      // null check.
      tabPageRA.Tag = OutputLead.RA;
      tabPageLA.Tag = OutputLead.LA;
      tabPageLL.Tag = OutputLead.LL;
      tabPageV1.Tag = OutputLead.V1;
      tabPageV2.Tag = OutputLead.V2;
      tabPageV3.Tag = OutputLead.V3;
      tabPageV4.Tag = OutputLead.V4;
      tabPageV5.Tag = OutputLead.V5;
      tabPageV6.Tag = OutputLead.V6;
      tabControlLead.Selecting += onTabControlLeadSelecting;

      // 创建 tableData
      datatGridViewList = new List<DataGridView>();
      datatGridViewList.Add(dataGridViewRA);
      datatGridViewList.Add(dataGridViewLA);
      datatGridViewList.Add(dataGridViewLL);
      datatGridViewList.Add(dataGridViewV1);
      datatGridViewList.Add(dataGridViewV2);
      datatGridViewList.Add(dataGridViewV3);
      datatGridViewList.Add(dataGridViewV4);
      datatGridViewList.Add(dataGridViewV5);
      datatGridViewList.Add(dataGridViewV6);

      // 初始化 table
      tableData = new Table225_103_sine[TABLE_LEN];

      // 初始化 grid
      for (int i = 0; i < TABLE_LEN; i++)
      {
        tableData[i] = new Table225_103_sine((OutputLead)i, datatGridViewList[i], PASS_RANGE);
        tableData[i].InitTable(true);

        datatGridViewList[i].Tag = i;
        datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
        datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
        datatGridViewList[i].CellValidating += onDataGridViewCellValidating;
        datatGridViewList[i].CurrentCell = datatGridViewList[i].Rows[0].Cells[1];

        foreach (DataGridViewColumn column in datatGridViewList[i].Columns)
        {
          column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
      }

      // With owner drawing, onTabControlLeadDrawItem paints each tab header and can take its text
      // colour from that lead's table.
      tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
      tabControlLead.DrawItem += onTabControlLeadDrawItem;

      EnableUI(true);
    }

    public void RecalculateLayout()
    {
      // Adds up the panel, the tab header strip, the RA grid's column header and all its rows, and
      // the bottom margin, plus 3 px; e.g. 30 + 24 + 25 + 4×24 + 3 gives a height of 181. Only the
      // RA grid is measured, so the result fits the others only if their rows match it.
      int height = panelSignal.Height;
      height += tabControlLead.DisplayRectangle.Top;
      height += dataGridViewRA.ColumnHeadersHeight;
      foreach (DataGridViewRow row in dataGridViewRA.Rows)
        height += row.Height;
      height += tabControlLead.Margin.Bottom;
      this.Height = height + 3;
    }

    public void EnableUI(bool enable)
    {
      // The numeric inputs need both the enable flag and the premium licence, but the tab control
      // needs only the flag, so leads can still be switched without the licence.
      numAmplitude.Enabled = (enable && Licence.SupportAssistantGB9706_225_2021_premium);

      numPosDCOffset.Enabled = (enable && Licence.SupportAssistantGB9706_225_2021_premium);
      numNegDCOffset.Enabled = (enable && Licence.SupportAssistantGB9706_225_2021_premium);

      tabControlLead.Enabled = enable;
    }

    public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
    {
      XmlElement xmlMeasure = controller.CreateTestResultNode(xmlDoc);
      XmlElement xmlResult = xmlDoc.CreateElement("TestResult");
      xmlMeasure.AppendChild(xmlResult);

      // 保存 Settings
      var settings = new Dictionary<string, string>() {
        { "amplitude", numAmplitude.Value.ToString() },
        {"posDCOffset", numPosDCOffset.Value.ToString()},
        {"negDCOffset", numNegDCOffset.Value.ToString()}
      };
      // Values are written with the current culture's decimal format, the same culture
      // LoadTestResult's double.Parse uses.
      xmlResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

      // 保存 Data
      for (int i = 0; i < tableData.Length; i++)
      {
        XmlElement eleResult = xmlDoc.CreateElement("Results");
        // This title is the key LoadTestResult uses to find each lead's rows again.
        eleResult.SetAttribute("title", "正弦波 导联: " + LeadTexts[i]);
        var headers = tableData[i].ColHeaderText;

        XmlElement eleHeader = xmlDoc.CreateElement("Header");
        for (int col = 0; col < headers.Length; col++)
        {
          eleHeader.SetAttribute("header" + col, headers[col]);
          eleResult.AppendChild(eleHeader);
        }


        xmlResult.AppendChild(eleResult);

        var allData = tableData[i].AllData;
        for (int j = 0; j < allData.Count; j++)
        {
          eleHeader = xmlDoc.CreateElement("Data");
          eleHeader.SetAttribute("name", allData[j].Name);

          // Zero is written as an empty string, and LoadTestResult turns an empty string back into
          // 0, so zero values survive a save and load.
          eleHeader.SetAttribute("index1", (allData[j].Vref == 0) ? "" : allData[j].Vref.ToString());

          eleHeader.SetAttribute("index2", (allData[j].V_pos_300.value == 0) ? "" : allData[j].V_pos_300.value.ToString());
          // Verdicts are written as "True" or "Fail", but LoadTestResult does not read them back.
          eleHeader.SetAttribute("verdict2", (allData[j].V_pos_300.passed ? "True" : "Fail"));

          eleHeader.SetAttribute("index3", (allData[j].V_pos_300_r.value == 0) ? "" : allData[j].V_pos_300_r.value.ToString());
          eleHeader.SetAttribute("verdict3", (allData[j].V_pos_300_r.passed ? "True" : "Fail"));

          eleHeader.SetAttribute("index4", (allData[j].V_neg_300.value == 0) ? "" : allData[j].V_neg_300.value.ToString());
          eleHeader.SetAttribute("verdict4", (allData[j].V_neg_300.passed ? "True" : "Fail"));

          eleHeader.SetAttribute("index5", (allData[j].V_neg_300_r.value == 0) ? "" : allData[j].V_neg_300_r.value.ToString());
          eleHeader.SetAttribute("verdict5", (allData[j].V_neg_300_r.passed ? "True" : "Fail"));

          eleResult.AppendChild(eleHeader);
        }
        xmlResult.AppendChild(eleResult);
      }

      xmlRoot.AppendChild(xmlMeasure);

      return true;
    }

    public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
    {
      // Without the premium licence, saved settings are skipped and the fixed values from
      // CheckLicense stay in place.
      if (Licence.SupportAssistantGB9706_225_2021_premium) {
        // 加载 Settings ("Setting")
        var setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
        if (setting != null)
        {
          // A parse error, or a value outside the control's range (NumericUpDown throws on that),
          // is swallowed and the control keeps its old value.
          try { numAmplitude.Value = (decimal)double.Parse(setting.InnerText); }
          catch (Exception) { }
        }

        setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"posDCOffset\"]");
        if (setting != null) {
          try { numPosDCOffset.Value = (decimal)double.Parse(setting.InnerText); }
          catch (Exception) { }
        }

        setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"negDCOffset\"]");
        if (setting != null) {
          try { numNegDCOffset.Value = (decimal)double.Parse(setting.InnerText); }
          catch (Exception) { }
        }
      }

      // 加载 Data ("Results")
      for (int i = 0; i < tableData.Length; i++)
      {
        // The lead title goes straight into the XPath inside double quotes, so a title must
        // contain no double quote.
        string xpath = string.Format("./TestResult/Results[@title=\"{0}\"]/Data", "正弦波 导联: " + LeadTexts[i]);
        var xmlDataTable = xmlRoot.SelectNodes(xpath);
        // A null result ends the whole load with true, skipping every remaining lead.
        if (xmlDataTable == null)
          return true;

        // A lead with no saved rows keeps whatever its table already holds; it is not cleared.
        if (xmlDataTable.Count == 0)
          continue;

        var data = new List<ColData225_103_sine>();
        double value;
        foreach (XmlElement xmlDataRow in xmlDataTable)
        {
          ColData225_103_sine elem = new ColData225_103_sine();
          elem.Name = xmlDataRow.GetAttribute("name");

          // A missing attribute reads as an empty string and becomes "0", and a failed TryParse
          // also sets value to 0, so any unreadable cell loads as 0.
          double.TryParse(xmlDataRow.GetAttribute("index1") == "" ? "0" : xmlDataRow.GetAttribute("index1"), out value);
          elem.Vref = value;
          double.TryParse(xmlDataRow.GetAttribute("index2") == "" ? "0" : xmlDataRow.GetAttribute("index2"), out value);
          elem.V_pos_300.value = value;
          double.TryParse(xmlDataRow.GetAttribute("index3") == "" ? "0" : xmlDataRow.GetAttribute("index3"), out value);
          elem.V_pos_300_r.value = value;
          double.TryParse(xmlDataRow.GetAttribute("index4") == "" ? "0" : xmlDataRow.GetAttribute("index4"), out value);
          elem.V_neg_300.value = value;
          double.TryParse(xmlDataRow.GetAttribute("index5") == "" ? "0" : xmlDataRow.GetAttribute("index5"), out value);
          elem.V_neg_300_r.value = value;
          
          data.Add(elem);
        }
        // Replaces the lead's rows with the list read from the XML.
        tableData[i].AllData = data;
      }

      return true;
    }

    public void ClearAll()
    {
      for (int i = 0; i < TABLE_LEN; i++)
      {
        tableData[i].ClearAll();
      }
    }

    public void CheckLicense()
    {
      // Without the premium licence, the inputs are forced to 3 mV and +300/-300 mV, and EnableUI
      // then disables them, so these values cannot be changed.
      if (!Licence.SupportAssistantGB9706_225_2021_premium)
      {
        numAmplitude.Value = 3;
        numPosDCOffset.Value = 300;
        numNegDCOffset.Value = -300;
      }

      EnableUI(true);
    }

    private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
    {
      var page = tabControlLead.SelectedTab;
      if (page == null)
        return;

      // Pages without a Tag leave currentLead on the previous lead.
      if (page.Tag != null)
        currentLead = (OutputLead)page.Tag;
    }

    private void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e)
    {
    }

    private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex != 0)     // when enter a row, jump cursor to the first "R" cell (col 1, row e.RowIndex)
        return;

      // Uses the grid of currentLead rather than sender.
      DataGridView currentGrid = datatGridViewList[(int)currentLead];
      if (e.RowIndex >= currentGrid.Rows.Count)
        return;

      // BeginInvoke delays the move until the CellEnter event has finished; setting CurrentCell
      // while that event is running raises a reentrancy exception.
      this.BeginInvoke((Action)(() =>
      {
        currentGrid.CurrentCell = currentGrid.Rows[e.RowIndex].Cells[1];
      }));
    }

    private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      // Leaves the check on the edited text to the shared ValidateDataGridViewCellNonNegativeFloat
      // extension called on sender.
      sender.ValidateDataGridViewCellNonNegativeFloat(e);
    }

    private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      TabPage tab = tabControlLead.SelectedTab;
      // Recomputes the table of the lead being edited; Invalidate and Update then repaint the tab
      // headers at once so they show its new TextColor.
      tableData[(int)currentLead].UpdateAllData();
      // 刷新
      tabControlLead.Invalidate();
      tabControlLead.Update();
    }

    private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
    {
      var tabControl = sender as TabControl;
      // e.Index selects the page, and its Tag (an OutputLead) gives the index into tableData.
      var tabPage = tabControl.TabPages[e.Index];
      int lead = (int)tabPage.Tag;
      var tabRect = tabControl.GetTabRect(e.Index);

      // 绘制背景
      using (SolidBrush brush = new SolidBrush((e.State & DrawItemState.Selected) == DrawItemState.Selected ?
                                              Color.White : Color.FromArgb(240, 240, 240)))
      {
        e.Graphics.FillRectangle(brush, tabRect);
      }

      // 绘制文字
      Color textColor = Color.Black;
      textColor = tableData[lead].TextColor;
      // 使用TextRenderer绘制居中的文本
      TextRenderer.DrawText(e.Graphics, tabPage.Text, e.Font, tabRect, textColor,
        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
    }

    #region ------ Component Designer Code ------
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelAmplitude = new Label();
      this.numAmplitude = new NumericUpDown();
      this.panelSignal = new Panel();
      this.labelPosDCOffsetBeginMV = new Label();
      this.numPosDCOffset = new NumericUpDown();
      this.labelAmpUnit = new Label();
      this.tabControlLead = new TabControl();
      this.tabPageRA = new TabPage();
      this.dataGridViewRA = new DataGridView();
      this.tabPageLA = new TabPage();
      this.dataGridViewLA = new DataGridView();
      this.tabPageLL = new TabPage();
      this.dataGridViewLL = new DataGridView();
      this.tabPageV1 = new TabPage();
      this.dataGridViewV1 = new DataGridView();
      this.tabPageV2 = new TabPage();
      this.dataGridViewV2 = new DataGridView();
      this.tabPageV3 = new TabPage();
      this.dataGridViewV3 = new DataGridView();
      this.tabPageV4 = new TabPage();
      this.dataGridViewV4 = new DataGridView();
      this.tabPageV5 = new TabPage();
      this.dataGridViewV5 = new DataGridView();
      this.tabPageV6 = new TabPage();
      this.dataGridViewV6 = new DataGridView();
      this.label1 = new Label();
      this.numNegDCOffset = new NumericUpDown();
      this.label2 = new Label();
      this.labelPosDCOffsetBegin = new Label();
      ((System.ComponentModel.ISupportInitialize)this.numAmplitude).BeginInit();
      this.panelSignal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.numPosDCOffset).BeginInit();
      this.tabControlLead.SuspendLayout();
      this.tabPageRA.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewRA).BeginInit();
      this.tabPageLA.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewLA).BeginInit();
      this.tabPageLL.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewLL).BeginInit();
      this.tabPageV1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV1).BeginInit();
      this.tabPageV2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV2).BeginInit();
      this.tabPageV3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV3).BeginInit();
      this.tabPageV4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV4).BeginInit();
      this.tabPageV5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV5).BeginInit();
      this.tabPageV6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV6).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.numNegDCOffset).BeginInit();
      this.SuspendLayout();
      // 
      // labelAmplitude
      // 
      this.labelAmplitude.AutoSize = true;
      this.labelAmplitude.Location = new Point(1, 7);
      this.labelAmplitude.Name = "labelAmplitude";
      this.labelAmplitude.Size = new Size(36, 15);
      this.labelAmplitude.TabIndex = 2;
      this.labelAmplitude.Text = "振幅:";
      // 
      // numAmplitude
      // 
      this.numAmplitude.DecimalPlaces = 2;
      this.numAmplitude.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.numAmplitude.Location = new Point(39, 3);
      this.numAmplitude.Margin = new Padding(3, 4, 3, 4);
      this.numAmplitude.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
      this.numAmplitude.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
      this.numAmplitude.Name = "numAmplitude";
      this.numAmplitude.Size = new Size(54, 23);
      this.numAmplitude.TabIndex = 3;
      this.numAmplitude.TextAlign = HorizontalAlignment.Right;
      this.numAmplitude.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      // 
      // panelSignal
      // 
      this.panelSignal.Controls.Add(this.label1);
      this.panelSignal.Controls.Add(this.numNegDCOffset);
      this.panelSignal.Controls.Add(this.label2);
      this.panelSignal.Controls.Add(this.labelPosDCOffsetBeginMV);
      this.panelSignal.Controls.Add(this.numPosDCOffset);
      this.panelSignal.Controls.Add(this.labelPosDCOffsetBegin);
      this.panelSignal.Controls.Add(this.labelAmpUnit);
      this.panelSignal.Controls.Add(this.numAmplitude);
      this.panelSignal.Controls.Add(this.labelAmplitude);
      this.panelSignal.Dock = DockStyle.Top;
      this.panelSignal.Location = new Point(3, 0);
      this.panelSignal.Name = "panelSignal";
      this.panelSignal.Size = new Size(571, 30);
      this.panelSignal.TabIndex = 7;
      // 
      // labelPosDCOffsetBeginMV
      // 
      this.labelPosDCOffsetBeginMV.AutoSize = true;
      this.labelPosDCOffsetBeginMV.Location = new Point(282, 7);
      this.labelPosDCOffsetBeginMV.Name = "labelPosDCOffsetBeginMV";
      this.labelPosDCOffsetBeginMV.Size = new Size(34, 15);
      this.labelPosDCOffsetBeginMV.TabIndex = 9;
      this.labelPosDCOffsetBeginMV.Text = "mV   ";
      this.labelPosDCOffsetBeginMV.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // numPosDCOffset
      // 
      this.numPosDCOffset.AccessibleName = "numDCOffsetBegin";
      this.numPosDCOffset.AutoSize = true;
      this.numPosDCOffset.Location = new Point(224, 3);
      this.numPosDCOffset.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numPosDCOffset.Name = "numPosDCOffset";
      this.numPosDCOffset.Size = new Size(58, 23);
      this.numPosDCOffset.TabIndex = 8;
      this.numPosDCOffset.TextAlign = HorizontalAlignment.Right;
      this.numPosDCOffset.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
      // 
      // labelAmpUnit
      // 
      this.labelAmpUnit.AutoSize = true;
      this.labelAmpUnit.Location = new Point(96, 7);
      this.labelAmpUnit.Name = "labelAmpUnit";
      this.labelAmpUnit.Size = new Size(25, 15);
      this.labelAmpUnit.TabIndex = 6;
      this.labelAmpUnit.Text = "mV";
      // 
      // tabControlLead
      // 
      this.tabControlLead.Controls.Add(this.tabPageRA);
      this.tabControlLead.Controls.Add(this.tabPageLA);
      this.tabControlLead.Controls.Add(this.tabPageLL);
      this.tabControlLead.Controls.Add(this.tabPageV1);
      this.tabControlLead.Controls.Add(this.tabPageV2);
      this.tabControlLead.Controls.Add(this.tabPageV3);
      this.tabControlLead.Controls.Add(this.tabPageV4);
      this.tabControlLead.Controls.Add(this.tabPageV5);
      this.tabControlLead.Controls.Add(this.tabPageV6);
      this.tabControlLead.Dock = DockStyle.Fill;
      this.tabControlLead.Location = new Point(3, 30);
      this.tabControlLead.Name = "tabControlLead";
      this.tabControlLead.SelectedIndex = 0;
      this.tabControlLead.Size = new Size(571, 172);
      this.tabControlLead.TabIndex = 8;
      this.tabControlLead.SelectedIndexChanged += onTabPageSelectedIndexChanged;
      // 
      // tabPageRA
      // 
      this.tabPageRA.Controls.Add(this.dataGridViewRA);
      this.tabPageRA.Location = new Point(4, 24);
      this.tabPageRA.Name = "tabPageRA";
      this.tabPageRA.Size = new Size(563, 144);
      this.tabPageRA.TabIndex = 0;
      this.tabPageRA.Text = "R(RA)";
      this.tabPageRA.UseVisualStyleBackColor = true;
      // 
      // dataGridViewRA
      // 
      this.dataGridViewRA.AllowUserToAddRows = false;
      this.dataGridViewRA.AllowUserToDeleteRows = false;
      this.dataGridViewRA.AllowUserToResizeRows = false;
      this.dataGridViewRA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewRA.Dock = DockStyle.Fill;
      this.dataGridViewRA.EditMode = DataGridViewEditMode.EditOnKeystroke;
      this.dataGridViewRA.Location = new Point(0, 0);
      this.dataGridViewRA.MultiSelect = false;
      this.dataGridViewRA.Name = "dataGridViewRA";
      this.dataGridViewRA.RowHeadersVisible = false;
      this.dataGridViewRA.RowHeadersWidth = 62;
      this.dataGridViewRA.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewRA.RowTemplate.Height = 24;
      this.dataGridViewRA.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridViewRA.Size = new Size(563, 144);
      this.dataGridViewRA.TabIndex = 0;
      // 
      // tabPageLA
      // 
      this.tabPageLA.Controls.Add(this.dataGridViewLA);
      this.tabPageLA.Location = new Point(4, 24);
      this.tabPageLA.Name = "tabPageLA";
      this.tabPageLA.Size = new Size(563, 144);
      this.tabPageLA.TabIndex = 1;
      this.tabPageLA.Text = "L(LA)";
      this.tabPageLA.UseVisualStyleBackColor = true;
      // 
      // dataGridViewLA
      // 
      this.dataGridViewLA.AllowUserToAddRows = false;
      this.dataGridViewLA.AllowUserToDeleteRows = false;
      this.dataGridViewLA.AllowUserToResizeRows = false;
      this.dataGridViewLA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewLA.Dock = DockStyle.Fill;
      this.dataGridViewLA.EditMode = DataGridViewEditMode.EditOnKeystroke;
      this.dataGridViewLA.Location = new Point(0, 0);
      this.dataGridViewLA.MultiSelect = false;
      this.dataGridViewLA.Name = "dataGridViewLA";
      this.dataGridViewLA.RowHeadersVisible = false;
      this.dataGridViewLA.RowHeadersWidth = 62;
      this.dataGridViewLA.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewLA.RowTemplate.Height = 24;
      this.dataGridViewLA.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridViewLA.Size = new Size(563, 144);
      this.dataGridViewLA.TabIndex = 1;
      // 
      // tabPageLL
      // 
      this.tabPageLL.Controls.Add(this.dataGridViewLL);
      this.tabPageLL.Location = new Point(4, 24);
      this.tabPageLL.Name = "tabPageLL";
      this.tabPageLL.Size = new Size(563, 144);
      this.tabPageLL.TabIndex = 2;
      this.tabPageLL.Text = "F(LL)";
      this.tabPageLL.UseVisualStyleBackColor = true;
      // 
      // dataGridViewLL
      // 
      this.dataGridViewLL.AllowUserToAddRows = false;
      this.dataGridViewLL.AllowUserToDeleteRows = false;
      this.dataGridViewLL.AllowUserToResizeRows = false;
      this.dataGridViewLL.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewLL.Dock = DockStyle.Fill;
      this.dataGridViewLL.EditMode = DataGridViewEditMode.EditOnKeystroke;
      this.dataGridViewLL.Location = new Point(0, 0);
      this.dataGridViewLL.MultiSelect = false;
      this.dataGridViewLL.Name = "dataGridViewLL";
      this.dataGridViewLL.RowHeadersVisible = false;
      this.dataGridViewLL.RowHeadersWidth = 62;
      this.dataGridViewLL.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewLL.RowTemplate.Height = 24;
      this.dataGridViewLL.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridViewLL.Size = new Size(563, 144);
      this.dataGridViewLL.TabIndex = 0;
      // 
      // tabPageV1
      // 
      this.tabPageV1.Controls.Add(this.dataGridViewV1);
      this.tabPageV1.Location = new Point(4, 24);
      this.tabPageV1.Name = "tabPageV1";
      this.tabPageV1.Size = new Size(563, 144);
      this.tabPageV1.TabIndex = 3;
      this.tabPageV1.Text = "C1(V1)";
      this.tabPageV1.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV1
      // 
      this.dataGridViewV1.AllowUserToAddRows = false;
      this.dataGridViewV1.AllowUserToDeleteRows = false;
      this.dataGridViewV1.AllowUserToResizeRows = false;
      this.dataGridViewV1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewV1.Dock = DockStyle.Fill;
      this.dataGridViewV1.EditMode = DataGridViewEditMode.EditOnKeystroke;
      this.dataGridViewV1.Location = new Point(0, 0);
      this.dataGridViewV1.MultiSelect = false;
      this.dataGridViewV1.Name = "dataGridViewV1";
      this.dataGridViewV1.RowHeadersVisible = false;
      this.dataGridViewV1.RowHeadersWidth = 62;
      this.dataGridViewV1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewV1.RowTemplate.Height = 24;
      this.dataGridViewV1.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridViewV1.Size = new Size(563, 144);
      this.dataGridViewV1.TabIndex = 0;
      // 
      // tabPageV2
      // 
      this.tabPageV2.Controls.Add(this.dataGridViewV2);
      this.tabPageV2.Location = new Point(4, 24);
      this.tabPageV2.Name = "tabPageV2";
      this.tabPageV2.Size = new Size(563, 144);
      this.tabPageV2.TabIndex = 4;
      this.tabPageV2.Text = "C2(V2)";
      this.tabPageV2.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV2
      // 
      this.dataGridViewV2.AllowUserToAddRows = false;
      this.dataGridViewV2.AllowUserToDeleteRows = false;
      this.dataGridViewV2.AllowUserToResizeRows = false;
      this.dataGridViewV2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewV2.Dock = DockStyle.Fill;
      this.dataGridViewV2.EditMode = DataGridViewEditMode.EditOnKeystroke;
      this.dataGridViewV2.Location = new Point(0, 0);
      this.dataGridViewV2.MultiSelect = false;
      this.dataGridViewV2.Name = "dataGridViewV2";
      this.dataGridViewV2.RowHeadersVisible = false;
      this.dataGridViewV2.RowHeadersWidth = 62;
      this.dataGridViewV2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewV2.RowTemplate.Height = 24;
      this.dataGridViewV2.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridViewV2.Size = new Size(563, 144);
      this.dataGridViewV2.TabIndex = 0;
      // 
      // tabPageV3
      // 
      this.tabPageV3.Controls.Add(this.dataGridViewV3);
      this.tabPageV3.Location = new Point(4, 24);
      this.tabPageV3.Name = "tabPageV3";
      this.tabPageV3.Size = new Size(563, 144);
      this.tabPageV3.TabIndex = 5;
      this.tabPageV3.Text = "C3(V3)";
      this.tabPageV3.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV3
      // 
      this.dataGridViewV3.AllowUserToAddRows = false;
      this.dataGridViewV3.AllowUserToDeleteRows = false;
      this.dataGridViewV3.AllowUserToResizeRows = false;
      this.dataGridViewV3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewV3.Dock = DockStyle.Fill;
      this.dataGridViewV3.EditMode = DataGridViewEditMode.EditOnKeystroke;
      this.dataGridViewV3.Location = new Point(0, 0);
      this.dataGridViewV3.MultiSelect = false;
      this.dataGridViewV3.Name = "dataGridViewV3";
      this.dataGridViewV3.RowHeadersVisible = false;
      this.dataGridViewV3.RowHeadersWidth = 62;
      this.dataGridViewV3.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewV3.RowTemplate.Height = 24;
      this.dataGridViewV3.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridViewV3.Size = new Size(563, 144);
      this.dataGridViewV3.TabIndex = 0;
      // 
      // tabPageV4
      // 
      this.tabPageV4.Controls.Add(this.dataGridViewV4);
      this.tabPageV4.Location = new Point(4, 24);
      this.tabPageV4.Name = "tabPageV4";
      this.tabPageV4.Size = new Size(563, 144);
      this.tabPageV4.TabIndex = 6;
      this.tabPageV4.Text = "C4(V4)";
      this.tabPageV4.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV4
      // 
      this.dataGridViewV4.AllowUserToAddRows = false;
      this.dataGridViewV4.AllowUserToDeleteRows = false;
      this.dataGridViewV4.AllowUserToResizeRows = false;
      this.dataGridViewV4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewV4.Dock = DockStyle.Fill;
      this.dataGridViewV4.EditMode = DataGridViewEditMode.EditOnKeystroke;
      this.dataGridViewV4.Location = new Point(0, 0);
      this.dataGridViewV4.MultiSelect = false;
      this.dataGridViewV4.Name = "dataGridViewV4";
      this.dataGridViewV4.RowHeadersVisible = false;
      this.dataGridViewV4.RowHeadersWidth = 62;
      this.dataGridViewV4.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewV4.RowTemplate.Height = 24;
      this.dataGridViewV4.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridViewV4.Size = new Size(563, 144);
      this.dataGridViewV4.TabIndex = 0;
      // 
      // tabPageV5
      // 
      this.tabPageV5.Controls.Add(this.dataGridViewV5);
      this.tabPageV5.Location = new Point(4, 24);
      this.tabPageV5.Name = "tabPageV5";
      this.tabPageV5.Size = new Size(563, 144);
      this.tabPageV5.TabIndex = 7;
      this.tabPageV5.Text = "C5(V5)";
      this.tabPageV5.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV5
      // 
      this.dataGridViewV5.AllowUserToAddRows = false;
      this.dataGridViewV5.AllowUserToDeleteRows = false;
      this.dataGridViewV5.AllowUserToResizeRows = false;
      this.dataGridViewV5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewV5.Dock = DockStyle.Fill;
      this.dataGridViewV5.EditMode = DataGridViewEditMode.EditOnKeystroke;
      this.dataGridViewV5.Location = new Point(0, 0);
      this.dataGridViewV5.MultiSelect = false;
      this.dataGridViewV5.Name = "dataGridViewV5";
      this.dataGridViewV5.RowHeadersVisible = false;
      this.dataGridViewV5.RowHeadersWidth = 62;
      this.dataGridViewV5.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewV5.RowTemplate.Height = 24;
      this.dataGridViewV5.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridViewV5.Size = new Size(563, 144);
      this.dataGridViewV5.TabIndex = 0;
      // 
      // tabPageV6
      // 
      this.tabPageV6.Controls.Add(this.dataGridViewV6);
      this.tabPageV6.Location = new Point(4, 24);
      this.tabPageV6.Name = "tabPageV6";
      this.tabPageV6.Size = new Size(563, 144);
      this.tabPageV6.TabIndex = 8;
      this.tabPageV6.Text = "C6(V6)";
      this.tabPageV6.UseVisualStyleBackColor = true;
      // 
      // dataGridViewV6
      // 
      this.dataGridViewV6.AllowUserToAddRows = false;
      this.dataGridViewV6.AllowUserToDeleteRows = false;
      this.dataGridViewV6.AllowUserToResizeRows = false;
      this.dataGridViewV6.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewV6.Dock = DockStyle.Fill;
      this.dataGridViewV6.EditMode = DataGridViewEditMode.EditOnKeystroke;
      this.dataGridViewV6.Location = new Point(0, 0);
      this.dataGridViewV6.MultiSelect = false;
      this.dataGridViewV6.Name = "dataGridViewV6";
      this.dataGridViewV6.RowHeadersVisible = false;
      this.dataGridViewV6.RowHeadersWidth = 62;
      this.dataGridViewV6.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dataGridViewV6.RowTemplate.Height = 24;
      this.dataGridViewV6.SelectionMode = DataGridViewSelectionMode.CellSelect;
      this.dataGridViewV6.Size = new Size(563, 144);
      this.dataGridViewV6.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point(461, 7);
      this.label1.Name = "label1";
      this.label1.Size = new Size(34, 15);
      this.label1.TabIndex = 12;
      this.label1.Text = "mV   ";
      this.label1.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // numNegDCOffset
      // 
      this.numNegDCOffset.AccessibleName = "numDCOffsetBegin";
      this.numNegDCOffset.AutoSize = true;
      this.numNegDCOffset.Location = new Point(403, 3);
      this.numNegDCOffset.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.numNegDCOffset.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
      this.numNegDCOffset.Name = "numNegDCOffset";
      this.numNegDCOffset.Size = new Size(58, 23);
      this.numNegDCOffset.TabIndex = 11;
      this.numNegDCOffset.TextAlign = HorizontalAlignment.Right;
      this.numNegDCOffset.Value = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new Point(327, 7);
      this.label2.Name = "label2";
      this.label2.Size = new Size(75, 15);
      this.label2.TabIndex = 10;
      this.label2.Text = "负直流偏压:";
      this.label2.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // labelPosDCOffsetBegin
      // 
      this.labelPosDCOffsetBegin.AutoSize = true;
      this.labelPosDCOffsetBegin.Location = new Point(148, 7);
      this.labelPosDCOffsetBegin.Name = "labelPosDCOffsetBegin";
      this.labelPosDCOffsetBegin.Size = new Size(75, 15);
      this.labelPosDCOffsetBegin.TabIndex = 7;
      this.labelPosDCOffsetBegin.Text = "正直流偏压:";
      this.labelPosDCOffsetBegin.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // TestSettingViewer_GB_9706_225_201_12_4_103_sine
      // 
      this.AutoScaleDimensions = new SizeF(7F, 15F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.tabControlLead);
      this.Controls.Add(this.panelSignal);
      this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new Padding(3, 4, 3, 4);
      this.Name = "TestSettingViewer_GB_9706_225_201_12_4_103_sine";
      this.Padding = new Padding(3, 0, 10, 0);
      this.Size = new Size(584, 202);
      ((System.ComponentModel.ISupportInitialize)this.numAmplitude).EndInit();
      this.panelSignal.ResumeLayout(false);
      this.panelSignal.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.numPosDCOffset).EndInit();
      this.tabControlLead.ResumeLayout(false);
      this.tabPageRA.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewRA).EndInit();
      this.tabPageLA.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewLA).EndInit();
      this.tabPageLL.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewLL).EndInit();
      this.tabPageV1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV1).EndInit();
      this.tabPageV2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV2).EndInit();
      this.tabPageV3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV3).EndInit();
      this.tabPageV4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV4).EndInit();
      this.tabPageV5.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV5).EndInit();
      this.tabPageV6.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dataGridViewV6).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.numNegDCOffset).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
