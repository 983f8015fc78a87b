/*
 * Tree view that drops one window message instead of handing it to the base control.
 */
using System;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public class NoDoubleTreeView : TreeView
    {
        protected override void WndProc(ref Message m)
        {
            // Skipping base.WndProc stops the default TreeView handling for this message, while
            // every other message passes through unchanged.
            if (m.Msg == 0x203)
            {
                //block left mouse button double click
                m.Result = System.IntPtr.Zero;
            }
            else
                base.WndProc(ref m);
        }
    }
}
