/*
 * Two callbacks with the same (status, tries remaining) signature return the PIN or PUK to send.
 * For PinRequired and PukRequired, one throws and the other asks the user through a modal dialog;
 * every other status gets an empty string from both.
 */
using System.Windows.Forms;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Xnp.Common.Dialogs;
using System;

namespace Brimeto.Xnp.Common.HelpClasses
{
  public static class PinPukHelper
  {
    /// <summary>
    /// Lets a caller with no user interface fail at once when the device is locked instead of
    /// blocking on input.
    /// </summary>
    public static string PinPukThrowIfLockedCallback(PinPukStatus pinPukStatus, byte triesRemaining)
    {
      switch (pinPukStatus)
      {
        case PinPukStatus.PinRequired:
        case PinPukStatus.PukRequired:
          throw new NotImplementedException("PIN/PUK not implemented yet...");
      }
      return string.Empty;
    }

    public static string PinPukUserDialogCallback(PinPukStatus pinPukStatus, byte triesRemaining)
    {
      switch (pinPukStatus)
      {
        case PinPukStatus.PinRequired:
        case PinPukStatus.PukRequired:
          using (PinPukDialog pinPukDlg = new PinPukDialog(pinPukStatus, triesRemaining))
          {
            DialogResult result = pinPukDlg.ShowDialog();
            // A cancelled or closed dialog gives an empty string, the same result as a status that
            // needs no code. The using block disposes the dialog after its code has been read.
            return (result == DialogResult.OK) ? pinPukDlg.PinPukCode : string.Empty;
          }
      }
      return string.Empty;
    }
  }
}
