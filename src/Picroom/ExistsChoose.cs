/*
 * Dialog that asks how to handle a file whose name already exists. Each button's click handler
 * stores Rename, Replace or Skip in Choose, and Choose stays None if the dialog is left without
 * one of them.
 */
using System;
using System.Windows.Forms;

namespace Picroom {
    /// <summary>
    /// 文件已存在时的处理方式选择
    /// </summary>
    public partial class ExistsChoose : Form {
        public ExistsChoose() {
            InitializeComponent();
            // Starting at None means a dialog closed without a choice reads as a cancel.
            Choose = FileExistsChoose.None;
        }

        /// <summary>
        /// 选择的处理方式；取消时为 None
        /// </summary>
        public FileExistsChoose Choose { get; private set; }

        private void btnRename_Click(object sender, EventArgs e) {
            Choose = FileExistsChoose.Rename;
        }

        private void btnReplace_Click(object sender, EventArgs e) {
            Choose = FileExistsChoose.Replace;
        }

        private void btnSkip_Click(object sender, EventArgs e) {
            Choose = FileExistsChoose.Skip;
        }
    }
}
