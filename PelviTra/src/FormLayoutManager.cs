/*
 * Keeps a form's size and position (and whether it is maximized) under a registry node, so a window
 * opens again where the user left it. Nothing is restored until something was saved.
 */
using System.Drawing;
using System.Windows.Forms;
using NorroVio;

namespace PelviTra
{
    public static class FormLayoutManager
    {
        public static void SaveSizeAndPosition(RAL pNode, Form pForm)
        {
            // A maximized or minimized form keeps its normal bounds in RestoreBounds.
            Rectangle rcBounds = FormWindowState.Normal == pForm.WindowState ? pForm.Bounds : pForm.RestoreBounds;
            pNode.SetIntValue("Left", rcBounds.Left);
            pNode.SetIntValue("Top", rcBounds.Top);
            pNode.SetIntValue("Width", rcBounds.Width);
            pNode.SetIntValue("Height", rcBounds.Height);
            pNode.SetBoolValue("Maximized", FormWindowState.Maximized == pForm.WindowState);
        }

        public static void LoadSizeAndPosition(RAL pNode, Form pForm)
        {
            int iWidth = pNode.GetIntValue("Width", 0);
            if (iWidth > 0)
            {
                pForm.StartPosition = FormStartPosition.Manual;
                pForm.Bounds = new Rectangle(pNode.GetIntValue("Left", pForm.Left), pNode.GetIntValue("Top", pForm.Top), iWidth, pNode.GetIntValue("Height", pForm.Height));
                if (pNode.GetBoolValue("Maximized", false))
                {
                    pForm.WindowState = FormWindowState.Maximized;
                }
            }
        }
    }
}
