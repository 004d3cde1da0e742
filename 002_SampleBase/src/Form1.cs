using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace SampleBase {
    /// <summary>
    ///A simple form with a button that lists the text nodes
    ///of an XML file in a list box.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form {
        public Form1() {
            //
            // Required for Windows Form Designer support
            //
            components = null;
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit Dispose, not from the finalizer.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            listBox1 = new ListBox();
            button1 = new Button();
            listBox1.Anchor = (AnchorStyles.Top | (AnchorStyles.Right | AnchorStyles.Left));
            listBox1.Size = new Size(336, 238);
            listBox1.TabIndex = 0;
            button1.Anchor = AnchorStyles.Bottom;
            button1.Location = new Point(136, 264);
            button1.TabIndex = 1;
            button1.Text = "button1";
            button1.Click += new System.EventHandler(button1_Click);
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(339, 320);
            Controls.AddRange(new Control[] { button1, listBox1 });
            Text = "Form1";
        }
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread()]
        static void Main() {
            Application.Run(new Form1());
        }
        protected void button1_Click(Object sender, System.EventArgs e) {
            // The path is relative to the working directory, not the executable, so it only
            // resolves when the process starts three folders below the file's folder, as when run
            // from a bin build folder.
            string strPath = @"..\..\..\books.xml";
            using (System.Xml.XmlTextReader reader =
                    new System.Xml.XmlTextReader(strPath)) {
                // With no resolver, external DTDs and entities are never fetched, so only the file
                // itself is read.
                reader.XmlResolver = null;
                while (reader.Read()) {
                    switch (reader.NodeType) {
                        // Text nodes
                        case System.Xml.XmlNodeType.Text:
                            listBox1.Items.Add(reader.Value);
                            break;
                    }
                }
            }
        }
    }
}
