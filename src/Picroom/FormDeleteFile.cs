/*
 * Confirmation dialog for deleting pictures. The caller fills SelectedItems, the load handler
 * shows how many there are, and OK deletes each one from the owner's database by file name before
 * closing with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Picroom.App.Controls;

namespace Picroom {
    /// <summary>
    /// 确认删除图片：确定后从图库中删除选中的图片，列表项由主窗口移除
    /// </summary>
    public partial class FormDeleteFile : Form {
        private MainForm owner;

        public FormDeleteFile(MainForm owner) {
            InitializeComponent();
            this.owner = owner;
            SelectedItems = new List<PicroomListViewItem>();
        }

        /// <summary>
        /// 要删除的图片列表项
        /// </summary>
        public List<PicroomListViewItem> SelectedItems { get; set; }

        /// <summary>
        /// Load runs when the dialog is first shown, so SelectedItems must be filled before then;
        /// an empty list still shows a count of 0.
        /// </summary>
        private void FormDeleteFile_Load(object sender, EventArgs e) {
            labMessage.Text = string.Format("确定要删除选中的{0}张图片吗?", SelectedItems.Count);
        }

        /// <summary>
        /// An empty list deletes nothing but still closes with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            foreach (PicroomListViewItem item in SelectedItems) {
                owner.database.DeleteFile(item.PhotoInfo.FileName);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
