/*
 * Declares a handler signature using plain EventArgs, so it carries no payload.
 */
using System;

namespace RALNOZA.QTMInterface
{
    public delegate void PropSubmitClickHandler(object sender, EventArgs e);
}
