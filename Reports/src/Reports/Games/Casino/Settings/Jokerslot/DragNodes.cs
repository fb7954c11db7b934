/*
 * Tree list that lets the user drag one node onto another node at the same level with the left
 * mouse button, asks for confirmation, then raises DragNodes so the owner performs the move. Mouse
 * down records the source node, mouse move keeps focus on the cell under the cursor, and mouse up
 * checks the target and fires the event. sourceNode is the state the three handlers share, and it
 * is cleared after every attempt.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    /// <summary>
    /// Immutable event data carrying the dragged node, the node it was dropped on and the column of
    /// the drop cell.
    /// </summary>
    internal class DragNodesEventArgs : EventArgs
    {
        readonly TreeListNode sourceNode;
        readonly TreeListNode destinationNode;
        readonly TreeListColumn column;

        public DragNodesEventArgs (TreeListNode sourceNode, TreeListNode destinationNode, TreeListColumn column)
        {
            this.sourceNode = sourceNode;
            this.destinationNode = destinationNode;
            this.column = column;
        }

        public TreeListNode SourceNode { get { return sourceNode; } }

        public TreeListNode DestinationNode { get { return destinationNode; } }

        public TreeListColumn Column { get { return column; } }
    }

    internal class DragNodesTreeList : TreeList
    {
        #region Const
        private const string MOVE_NODE_QUESTION = "Do you want really to move the selected media content?";
        #endregion

        /// <summary>
        /// Node under the cursor at the last qualifying left-button press; null means no drag is in
        /// progress.
        /// </summary>
        private TreeListNode sourceNode = null;

        public DragNodesTreeList()
        {
            MouseDown += new MouseEventHandler(galleryTreeList_MouseDown);
            MouseUp += new MouseEventHandler(galleryTreeList_MouseUp);
            MouseMove += new MouseEventHandler(galleryTreeList_MouseMove);
        }

        /// <summary>
        /// Returns null unless the left button is involved, the list is editable and the point is
        /// over a cell, so every handler ignores other clicks.
        /// </summary>
        private TreeListHitInfo GetHitInfoForMouseEvents(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !OptionsBehavior.Editable)
                return null;
            var hitInfo = CalcHitInfo(e.Location);
            if (hitInfo.HitInfoType != HitInfoType.Cell)
                return null;
            return hitInfo;
        }

        private void galleryTreeList_MouseUp(object sender, MouseEventArgs e)
        {
            var hitInfo = GetHitInfoForMouseEvents(e);

            if (hitInfo == null || sourceNode == null)
                return;

            TreeListNode destinationNode = hitInfo.Node;
            TreeListColumn column = hitInfo.Column;

            // A drop onto the same node, onto another level or into a column other than the
            // focused one cancels the drag.
            if (sourceNode == destinationNode || sourceNode.Level != destinationNode.Level || FocusedColumn != column)
            {
                sourceNode = null;
                return;
            }

            if (MessageHelper.ShowQuestionMessage(MOVE_NODE_QUESTION) == DialogResult.No)
            {
                sourceNode = null;
                return;
            }

            if (DragNodes != null)
            {
                var args = new DragNodesEventArgs(sourceNode, destinationNode, column);
                DragNodes(sender, args);
            }

            sourceNode = null;
        }

        private void galleryTreeList_MouseMove(object sender, MouseEventArgs e)
        {
            // A move without the left button held, or off any cell, cancels the drag; otherwise
            // focus follows the cursor's node.
            var hitInfo = GetHitInfoForMouseEvents(e);
            if (hitInfo == null)
            {
                sourceNode = null;
                return;
            }
            FocusedNode = hitInfo.Node;
        }

        private void galleryTreeList_MouseDown(object sender, MouseEventArgs e)
        {
            var hitInfo = GetHitInfoForMouseEvents(e);

            if (hitInfo == null)
                return;
            sourceNode = hitInfo.Node;
        }

        public event EventHandler<DragNodesEventArgs> DragNodes;
    }
}
