/*
 * About dialog whose constructor replaces the designer's placeholder version text with the
 * executing assembly's version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Picroom {
    /// <summary>
    /// 关于 Picroom
    /// </summary>
    public partial class FormAbout : Form {
        public FormAbout() {
            InitializeComponent();
            labVersion.Text = string.Format("版本 {0}", Assembly.GetExecutingAssembly().GetName().Version);
        }
    }
}
