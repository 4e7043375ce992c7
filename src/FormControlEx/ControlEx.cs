using System.Windows.Forms;

namespace FormControlEx
{
    public static class ControlEx
    {
        /// <summary>
        /// Gives the form the program's icon.
        /// </summary>
        public static void UpdateFormIcon(this Form form)
        {
            form.Icon = QuanoRa.Properties.Resources.SECG;
        }
    }
}
