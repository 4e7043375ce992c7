/*
 * Shows one row, "是否符合要求", with a read-only label column and a combo column offering empty, Pass
 * or Fail. Saving, loading and clearing are handed to shared table helpers.
 */
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_YY_0782_51_105_2 : UserControl, ITestSettingViewer
	{
		public TestSettingViewer_YY_0782_51_105_2()
		{
			this.InitializeComponent();
			this.dataGridView.Rows.Add(new object[]
			{
				"是否符合要求"
			});
		}

		public void RecalculateLayout()
		{
			int height = this.dataGridView.ColumnHeadersHeight;
			foreach (DataGridViewRow row in this.dataGridView.Rows)
			{
				height += row.Height;
			}
			// Height is the header plus every row, plus 2 pixels, so a 25-pixel header and one
			// 24-pixel row give 51.
			this.Height = height + 2;
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			return this.SaveTestResultTable1(this.dataGridView, controller, xmlDoc, xmlRoot, null);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			return this.LoadTestResultTable1(this.dataGridView, controller, xmlDoc, xmlRoot);
		}

		public void ClearAll()
		{
			this.dataGridView.ClearTestResultTable1();
		}

		public void CheckLicense()
		{
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
		}
	}
}
