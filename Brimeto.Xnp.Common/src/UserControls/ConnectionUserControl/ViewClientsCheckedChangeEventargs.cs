/*
 * Carries the new checked state of a view-clients option to event handlers.
 */
using System;

namespace Brimeto.Xnp.Common.UserControls.ConnectionUserControl
{
    public class ViewClientsCheckedChangeEventargs : EventArgs
    {
        public bool ViewClients { get; set; }

        public ViewClientsCheckedChangeEventargs(bool viewClients)
        {
            ViewClients = viewClients;
        }
    }

}
