using System.Windows.Forms;
namespace SampleBase {
    public partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        private ListBox listBox1;
        private Button button1;
    }
}
