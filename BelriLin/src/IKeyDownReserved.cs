/*
 * Declares a receiver for forwarded Windows Forms key-down events.
 */
using System.Windows.Forms;

namespace BelriLin
{
    public interface IKeyDownReserved
    {
        void SendKeyDown(KeyEventArgs e);
    }
}
