// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

    /// <summary>A node's check box about to be drawn; a Disabled state greys it and stops clicks on it.</summary>
    public class CustomDrawNodeCheckBoxEventArgs : NodeEventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(TreeListNode node) : base(node)
        {
        }

        public ObjectInfoArgs ObjectArgs { get; } = new ObjectInfoArgs();

        public bool Handled { get; set; }
    }
}
