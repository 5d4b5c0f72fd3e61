/*
 * Reusable one-line input dialog. The caller sets Message, InputText and, if needed, PasswordChar
 * before showing it, then reads InputText once the designer's OK button closes it with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace Picroom {
    /// <summary>
    /// 输入框（密码、重命名等）
    /// </summary>
    public partial class FormInput : Form {
        public FormInput() {
            InitializeComponent();
        }

        /// <summary>
        /// 输入框上方的提示信息
        /// </summary>
        public string Message {
            get { return labMessage.Text; }
            set { labMessage.Text = value; }
        }

        /// <summary>
        /// 输入的文本
        /// </summary>
        public string InputText {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        /// <summary>
        /// 密码掩码字符
        /// </summary>
        public char PasswordChar {
            get { return txtInput.PasswordChar; }
            set { txtInput.PasswordChar = value; }
        }

        /// <summary>
        /// Shown fires once the form is on screen, so focus lands in the box and any preset text is
        /// selected, ready to be typed over.
        /// </summary>
        private void FormInput_Shown(object sender, EventArgs e) {
            txtInput.Focus();
            txtInput.SelectAll();
        }
    }
}
