/*
 * Delegate for submit-click events, using the standard sender and EventArgs signature.
 */
using System;

namespace RALNOZA.QTMInterface
{
    public delegate void TTDSubmitClickHandler(object sender, EventArgs e);
}
