/*
 * Shows one pulse-amplitude value in millimetres beside a read-only label and marks it black with
 * Tag 1 at or above a minimum, red with Tag 0 below it. The same verdict runs after a cell edit
 * ends and, as a callback, on load. EnableUI switches the whole grid on or off.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_YY_0782_51_109_2 : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// A value of 2.0 passes and 1.99 fails.
		/// </summary>
		private const double PASS_MIN = 2.0;

		public TestSettingViewer_YY_0782_51_109_2()
		{
			InitializeComponent();

			// row header
			dataGridView.Rows.Add("脉冲幅度 (mm)");
		}

		public void RecalculateLayout()
		{
			int height = dataGridView.ColumnHeadersHeight;

			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				height += row.Height;
			}

			this.Height = height + 2;
		}

		public void EnableUI(bool enable)
		{
			dataGridView.Enabled = enable;
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			// Loaded values get the same verdict as edited ones.
			return this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, cell => CalculateVerdict(cell));
		}

		public void ClearAll()
		{
			TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
		}

		public void CheckLicense()
		{
			// do nothing
		}

		private bool CalculateVerdict(DataGridViewCell cell)
		{
			// An empty cell keeps its style and Tag and reports false, the same as a failing
			// value.
			if (cell.Value == null || cell.Value.ToString() == "") return false;

			double height = double.Parse(cell.Value.ToString());
			bool pass = PASS_MIN <= height;
			cell.Style.ForeColor = pass ? Color.Black : Color.Red;
			cell.Tag = pass ? 1 : 0;
			// Returning the verdict lets this method serve as the load callback.
			return pass;
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// With no current cell there is nothing to judge.
			if (dataGridView.CurrentCell == null) return;

			CalculateVerdict(dataGridView.CurrentCell);
		}
	}
}
