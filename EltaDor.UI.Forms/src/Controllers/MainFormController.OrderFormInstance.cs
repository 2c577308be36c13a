/*
 * Routes one order-related request to the matching order window inside the main MDI form, first
 * moving onto the form's UI thread if needed. The action is checked first, then the command, and
 * for equity, derivative and commodity orders also the exchange name of the first TradingObject in
 * data; the first matching else-if wins. Many windows are kept in controller fields, so a later
 * request refills and raises the open instance through SetDataToForm instead of building another.
 * Bulk-modify, slicing, reversal and modification requests close and rebuild their window so the
 * new data reaches it. One-shot flags such as ClientActivityOrderForm, IsOpenDerOrderWorkSpace and
 * IsOpenComOrderWorkSpace send the next matching request to an alternate form and are cleared once
 * used.
 */
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.DataFeed;
using EltaDor.UI.Forms;
using EltaDor.UI.Forms.BulkOrders;
using EltaDor.UI.Forms.EX;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Action = EltaDor.Utility.Enums.Action;

namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController : IMainController
    {
        /// <summary>
        /// Opens the order form instance.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="buyOrSell">The buy or sell.</param>
        /// <param name="command">The command.</param>
        /// <param name="data">The data.</param>
        /// <param name="commandContextSender">The command context sender.</param>
        public void OpenOrderFormInstance(Action action, BuyOrSellType buyOrSell, Commands command, Object data, CommandContextSender commandContextSender)
        {
            // The try wraps both the thread hop and every branch, so a bad cast of data, a failed
            // Convert.ToInt32 or a form constructor that throws ends in the catch at the bottom
            // instead of reaching the caller.
            try
            {
                // Forms may only be created and shown on the thread that owns _mainForm; a call
                // from a data or background thread is re-run there with the same five arguments
                // through the OpenOrderForm delegate.
                if (_mainForm.InvokeRequired)
                {
                    _mainForm.Invoke(new OpenOrderForm(OpenOrderFormInstance), action, buyOrSell, command, data, commandContextSender);
                    // Invoke blocks until the UI-thread call has finished, and this return stops
                    // the calling thread from going on to open a second copy of the same form
                    // itself.
                    return;
                }
                // The action is tested before any command, so BULKORDERMODIFICATION takes this
                // branch whatever command was passed with it.
                if (action.Equals(Action.BULKORDERMODIFICATION))
                {
                    // Action.BUY and EQUITYORDER are passed regardless of the incoming action, and
                    // a new window is built on every call; the field then points only at the
                    // newest one while earlier ones stay open as their own MDI children.
                    _BulkOrderModification = new MultipleOrderModification(buyOrSell, OrderEntryType.EQUITYORDER, Action.BUY, data);
                    _BulkOrderModification.MdiParent = _mainForm;
                    _BulkOrderModification.Show();
                }
                else if (command.Equals(Commands.BULKORDER) || command.Equals(Commands.BULKFNOORDER) || command.Equals(Commands.BULKCOMORDER) || command.Equals(Commands.BULKCOMEMAIL))
                {
                    // Only one bulk upload window is kept; when it is still open it is just
                    // raised, and the command and data of the new request are not applied, so a
                    // BULKFNOORDER request while a BULKORDER window is open shows the BULKORDER
                    // one unchanged.
                    if (_bulkOrder == null || _bulkOrder.IsDisposed)
                    {
                        // The command name is handed over as text, which is how the form learns
                        // which of the four bulk kinds it was opened for.
                        _bulkOrder = new BulkOrderUploadForm(command.ToString(), data);
                        _bulkOrder.MdiParent = _mainForm;
                        _bulkOrder.Show();
                    }
                    else
                        _bulkOrder.BringToFront();

                }

                else if (command.Equals(Commands.MODIFYBULKORDER) || command.Equals(Commands.BULKPRICEMODIFY))
                {
                    // Modify requests always throw away any open bulk window, closing and
                    // disposing it before clearing the field, so the new data is loaded into a
                    // fresh form rather than an old one.
                    if (_bulkOrder != null && !_bulkOrder.IsDisposed)
                    {
                        _bulkOrder.Close();
                        _bulkOrder.Dispose();
                        _bulkOrder = null;
                    }

                    // After the block above the field is always null here, so this test always
                    // passes and a new upload form is built.
                    if (_bulkOrder == null || _bulkOrder.IsDisposed)
                    {
                        _bulkOrder = new BulkOrderUploadForm(command.ToString(), data);
                        _bulkOrder.MdiParent = _mainForm;
                        _bulkOrder.Show();
                    }

                }
                else if (command.Equals(Commands.ORDERSLICING))
                {
                    // Slicing requests also rebuild: any open slicing window held in _orderSlice
                    // is closed, disposed and dropped before a new one is made with the latest
                    // data.
                    if (_orderSlice != null && !_orderSlice.IsDisposed)
                    {
                        _orderSlice.Close();
                        _orderSlice.Dispose();
                        _orderSlice = null;
                    }

                    if (_orderSlice == null || _orderSlice.IsDisposed)
                    {
                        // A request from the SP sender passes the fixed text "ORDERSLICING"; any
                        // other sender passes the command's own name.
                        if (commandContextSender.Equals(CommandContextSender.SP))
                        {
                            _orderSlice = new OrderSlicingForm("ORDERSLICING", buyOrSell, data);
                        }
                        else
                        {
                            _orderSlice = new OrderSlicingForm(command.ToString(), buyOrSell, data);
                        }

                        // Setting MdiParent before Show makes the slicing form open inside the
                        // main window rather than as a separate top-level window.
                        _orderSlice.MdiParent = _mainForm;
                        _orderSlice.Show();
                    }
                }

                else if (command.Equals(Commands.ORDERREVERSAL))
                {
                    // Before a reversal form opens, every slicing window among the MDI children is
                    // either closed or hidden, so only the new reversal window is left showing.
                    if (_mainForm.MdiChildren != null)
                    {
                        foreach (Form os in _mainForm.MdiChildren)
                        {
                            if (os is OrderSlicingForm)
                            {
                                // A slicing window with no FAOrderID is closed straight away.
                                if (!String.IsNullOrEmpty(((OrderSlicingForm)os).FAOrderID))
                                {
                                    String status = ((OrderSlicingForm)os).FAOrderID;
                                    // FAOrderID must parse as an integer; a non-numeric value
                                    // makes Convert.ToInt32 throw, which jumps to the outer catch
                                    // and leaves the reversal form unopened. Windows whose id is a
                                    // key of DicProcessRunningSlice are hidden rather than closed,
                                    // so the form object and its work stay alive.
                                    if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(status)))
                                    {
                                        os.Close();
                                    }
                                    else
                                    {
                                        // Hidden windows keep their MDI parent and stay in
                                        // MdiChildren, so later reversal or modification requests
                                        // find and test them again.
                                        os.Hide();
                                    }
                                }
                                else
                                {
                                    os.Close();
                                }
                            }
                        }
                    }

                    // The reversal form is built without buyOrSell and replaces the _orderSlice
                    // reference, so a hidden slicing window is no longer reachable through that
                    // field.
                    _orderSlice = new OrderSlicingForm(command.ToString(), data);
                    _orderSlice.MdiParent = _mainForm;
                    _orderSlice.Show();
                }
                else if (command.Equals(Commands.ORDERMODIFICATION))
                {
                    // A modification request clears two kinds of windows first: entry windows
                    // already showing the same order, and slicing windows under the same
                    // close-or-hide rule used for reversal.
                    if (_mainForm.MdiChildren != null)
                    {
                        foreach (Form mc in _mainForm.MdiChildren)
                        {
                            if (mc is OrderEntry)
                            {
                                // data must be a TradingObject array with at least one element;
                                // anything else throws and ends in the outer catch. An empty
                                // ORDER_ID skips the title match, so no entry window is closed on
                                // its account.
                                if (!String.IsNullOrEmpty(Convert.ToString(((TradingObject[])data)[0].GetValue(Field.ORDER_ID))))
                                {
                                    string sTitle = ((OrderEntry)mc).Text;
                                    string sOrderID = Convert.ToString(((TradingObject[])data)[0].GetValue(Field.ORDER_ID));
                                    // The match is a substring test on the window title. For order
                                    // id 12345, a title containing "-12345]" is closed, while one
                                    // containing "-112345]" is not, because the dash must sit
                                    // right before the id.
                                    if (sTitle.Trim().Contains("-" + sOrderID.Trim() + "]"))
                                    {
                                        mc.Close();
                                    }
                                }
                            }
                            // Because both tests are separate ifs, each child is checked as an
                            // entry window and as a slicing window; the slicing rule is the same
                            // as in the reversal branch, including the integer parse of FAOrderID.
                            if (mc is OrderSlicingForm)
                            {
                                if (!String.IsNullOrEmpty(((OrderSlicingForm)mc).FAOrderID))
                                {
                                    String status = ((OrderSlicingForm)mc).FAOrderID;
                                    if (!EltaDorApplication.DicProcessRunningSlice.ContainsKey(Convert.ToInt32(status)))
                                    {
                                        mc.Close();
                                    }
                                    else
                                    {
                                        mc.Hide();
                                    }
                                }
                                else
                                {
                                    mc.Close();
                                }
                            }
                        }
                    }

                    // Unlike reversal, the modification form is given buyOrSell as well as the
                    // command name and data.
                    _orderSlice = new OrderSlicingForm(command.ToString(), buyOrSell, data);
                    _orderSlice.MdiParent = _mainForm;
                    _orderSlice.Show();
                }
                else if ((command.Equals(Commands.NEWORDER) || command.Equals(Commands.ORDERMODIFICATIONFORMNEW)) &&
                         (((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "NSE" || ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "BSE" || ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "OFSNSE"))
                {
                    #region Equity Order
                    // Reached for NEWORDER or ORDERMODIFICATIONFORMNEW only when the first item's
                    // exchange name is one of the three equity names listed in the condition; data
                    // must be a TradingObject array or the condition itself throws into the outer
                    // catch.
                    if (ClientActivityOrderForm)
                    {
                        // The client-activity variant is used only while ClientActivityOrderForm
                        // is set, and only one instance is kept in its field.
                        if (_equityOrderEntryClientActivity == null || _equityOrderEntryClientActivity.IsDisposed)
                        {
                            // The sender's name is passed into the form as text, alongside the
                            // side, order type, action and data.
                            _equityOrderEntryClientActivity = new OrderEntryClientActivity(buyOrSell, OrderEntryType.EQUITYORDER, action, data, commandContextSender.ToString());
                            _equityOrderEntryClientActivity.Action = action.ToString();

                            //if Opened from Excel then show Floating window
                            if ((commandContextSender.ToString().Equals("EXCEL")) || (_equityOrderEntryClientActivity.AboveAll))
                            {
                                // A request from Excel or a form flagged AboveAll opens as a
                                // floating top-level window; AboveAll forms are also kept off the
                                // taskbar.
                                if (_equityOrderEntryClientActivity.AboveAll)
                                {
                                    _equityOrderEntryClientActivity.ShowInTaskbar = false;
                                }
                                // With no MDI parent the form is a normal top-level window and can
                                // sit outside the main form's client area.
                                _equityOrderEntryClientActivity.MdiParent = null;
                            }
                            else
                            {
                                _equityOrderEntryClientActivity.MdiParent = (Form)_mainForm;
                            }
                            _equityOrderEntryClientActivity.Show();
                        }
                        else
                        {

                            // A hidden instance is made visible before it is refilled and
                            // activated; one already on screen is only refilled and raised.
                            if (_equityOrderEntryClientActivity.Visible != true)
                            {
                                _equityOrderEntryClientActivity.Visible = true;
                                _equityOrderEntryClientActivity.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                _equityOrderEntryClientActivity.Activate();
                            }
                            else
                            {
                                _equityOrderEntryClientActivity.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                _equityOrderEntryClientActivity.BringToFront();
                            }

                        }
                        // The flag is cleared after every use, so the next equity request goes to
                        // the regular entry form unless the flag is set again.
                        ClientActivityOrderForm = false;
                    }
                    else
                    {
                        // The configured member id picks MLOrderEntry instead of the standard
                        // OrderEntry for every equity request that reaches this point.
                        if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_BRINEVIK))
                        {
                            // A new MLOrderEntry is built only when none is open; if one is
                            // already open nothing in this branch runs, so it is neither refilled
                            // nor raised.
                            if (_mlOrderEntry == null || _mlOrderEntry.IsDisposed)
                            {
                                // px and py hold the form's starting location while it is parked
                                // off-screen, so it can be put back after the first show.
                                int px = 0, py = 0;
                                _mlOrderEntry = new MLOrderEntry(buyOrSell, OrderEntryType.EQUITYORDER, action, data);
                                _mlOrderEntry.Action = action.ToString();

                                //if Opened from Excel then show Floating window
                                if ((commandContextSender.ToString().Equals("EXCEL")) || (_mlOrderEntry.AboveAll))
                                {
                                    if (_mlOrderEntry.AboveAll)
                                    {
                                        _mlOrderEntry.ShowInTaskbar = false;
                                    }
                                    _mlOrderEntry.MdiParent = null;
                                }
                                else
                                {
                                    _mlOrderEntry.MdiParent = (Form)_mainForm;
                                }

                                // While ConfigurationService._logintime is true the form is moved
                                // fully off-screen before showing. A 400x300 form at (100, 50) is
                                // shown at (-400, -300), then hidden and moved back to (100, 50).
                                if (ConfigurationService._logintime == true)
                                {
                                    px = _mlOrderEntry.Location.X;
                                    py = _mlOrderEntry.Location.Y;
                                    _mlOrderEntry.Location = new System.Drawing.Point(-_mlOrderEntry.Width, -_mlOrderEntry.Height);
                                }

                                if (_mlOrderEntry.AboveAll)
                                {
                                    // Show with the main form as owner keeps this window above it;
                                    // TopMost on the main form is then turned off so it does not
                                    // stay above the new window.
                                    _mlOrderEntry.Show(_mainForm);

                                    _mlOrderEntry.BringToFront();

                                    _mainForm.TopMost = false;
                                }
                                else
                                {
                                    _mlOrderEntry.Show();
                                }

                                // Hiding after the first show leaves a created but unseen window;
                                // a later request finds it not disposed and, in the other forms,
                                // takes the "Visible != true" path to reveal it.
                                if (ConfigurationService._logintime == true)
                                {
                                    _mlOrderEntry.Visible = false;
                                    _mlOrderEntry.Location = new System.Drawing.Point(px, py);
                                }
                            }
                        }
                        else
                        {
                            // The standard equity entry form is kept in _equityOrderEntry and
                            // reused across requests while it is not disposed.
                            if (_equityOrderEntry == null || _equityOrderEntry.IsDisposed)
                            {
                                int px = 0, py = 0;
                                // Unlike MLOrderEntry, this form also receives the sender name as
                                // text.
                                _equityOrderEntry = new OrderEntry(buyOrSell, OrderEntryType.EQUITYORDER, action, data, commandContextSender.ToString());
                                _equityOrderEntry.Action = action.ToString();

                                //if Opened from Excel then show Floating window
                                if ((commandContextSender.ToString().Equals("EXCEL")) || (_equityOrderEntry.AboveAll))
                                {
                                    // As in the other equity paths, only an AboveAll form is taken
                                    // off the taskbar; an Excel-opened form floats but still shows
                                    // in the taskbar.
                                    if (_equityOrderEntry.AboveAll)
                                    {
                                        _equityOrderEntry.ShowInTaskbar = false;
                                    }
                                    _equityOrderEntry.MdiParent = null;
                                }
                                else
                                {
                                    _equityOrderEntry.MdiParent = (Form)_mainForm;
                                }

                                // Same off-screen first show as the MLOrderEntry path: location
                                // saved, form parked at negative coordinates equal to its size.
                                if (ConfigurationService._logintime == true)
                                {
                                    px = _equityOrderEntry.Location.X;
                                    py = _equityOrderEntry.Location.Y;
                                    _equityOrderEntry.Location = new System.Drawing.Point(-_equityOrderEntry.Width, -_equityOrderEntry.Height);
                                }

                                // AboveAll forms are shown owned by the main form and the main
                                // form's TopMost is turned off; other forms get a plain Show.
                                if (_equityOrderEntry.AboveAll)
                                {
                                    _equityOrderEntry.Show(_mainForm);

                                    _equityOrderEntry.BringToFront();

                                    _mainForm.TopMost = false;
                                }
                                else
                                {
                                    _equityOrderEntry.Show();
                                }

                                // After the first show the form is hidden and returned to its
                                // saved location.
                                if (ConfigurationService._logintime == true)
                                {
                                    _equityOrderEntry.Visible = false;
                                    _equityOrderEntry.Location = new System.Drawing.Point(px, py);
                                }
                            }
                            else
                            {
                                // Refilling an existing form is guarded, so a failure inside
                                // SetDataToForm, Activate or BringToFront replaces the form
                                // instead of aborting the request.
                                try
                                {
                                    // Action is updated before SetDataToForm so the form holds the
                                    // current action when it loads the new data.
                                    _equityOrderEntry.Action = action.ToString();
                                    // A hidden instance, such as one left by the off-screen first
                                    // show, is revealed before being refilled and activated.
                                    if (_equityOrderEntry.Visible != true)
                                    {
                                        _equityOrderEntry.Visible = true;
                                        _equityOrderEntry.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                        _equityOrderEntry.Activate();
                                    }
                                    else
                                    {
                                        _equityOrderEntry.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                        _equityOrderEntry.BringToFront();
                                    }
                                }
                                catch
                                {
                                    // The failed form is closed and replaced. The replacement
                                    // chooses its parent only from AboveAll: the Excel sender and
                                    // the _logintime off-screen step are not considered on this
                                    // path.
                                    _equityOrderEntry.Close();
                                    _equityOrderEntry = new OrderEntry(buyOrSell, OrderEntryType.EQUITYORDER, action, data, commandContextSender.ToString());
                                    if (_equityOrderEntry.AboveAll)
                                    {
                                        _equityOrderEntry.ShowInTaskbar = false;
                                        _equityOrderEntry.MdiParent = null;

                                        _equityOrderEntry.Show(_mainForm);

                                        _equityOrderEntry.BringToFront();

                                        _mainForm.TopMost = false;
                                    }
                                    else
                                    {
                                        _equityOrderEntry.MdiParent = (Form)_mainForm;
                                        _equityOrderEntry.Show();
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                else if ((command.Equals(Commands.DERIVATIVE) || command.Equals(Commands.ORDERMODIFICATIONFORMNEW)) &&
                         (((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "FONSE" || ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "CDNSE" || ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "MCXSXFO" || ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "MCXSXEQ" ||
                         ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "MCXSX" || ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "CDBSE"))
                {
                    #region Derivatives Order
                    // ORDERMODIFICATIONFORMNEW reaches this branch only when its exchange name is
                    // not in the equity list, since that branch is tested first; the six exchange
                    // names here select the derivative forms.
                    if (IsOpenDerOrderWorkSpace)
                    {
                        // The derivative workspace is used only while IsOpenDerOrderWorkSpace is
                        // set, and only one instance is kept.
                        if (_derivativeOrderWorkSpace == null || _derivativeOrderWorkSpace.IsDisposed)
                        {
                            // Every derivative form in this method is built with
                            // OrderEntryType.DEROPTIONORDER regardless of the command or exchange.
                            _derivativeOrderWorkSpace = new DerivativeOrderWorkSpace(buyOrSell, OrderEntryType.DEROPTIONORDER, action, data);
                            _derivativeOrderWorkSpace.Action = action.ToString();

                            //if Opened from Excel then show Floating window
                            if ((commandContextSender.ToString().Equals("EXCEL")) || (_derivativeOrderWorkSpace.AboveAll))
                            {
                                if (_derivativeOrderWorkSpace.AboveAll)
                                {
                                    _derivativeOrderWorkSpace.ShowInTaskbar = false;
                                }
                                _derivativeOrderWorkSpace.MdiParent = null;
                            }
                            else
                            {
                                _derivativeOrderWorkSpace.MdiParent = (Form)_mainForm;
                            }
                            _derivativeOrderWorkSpace.Show();
                        }
                        else
                        {

                            // Hidden workspace instances are revealed, refilled and activated;
                            // visible ones are refilled and raised.
                            if (_derivativeOrderWorkSpace.Visible != true)
                            {
                                _derivativeOrderWorkSpace.Visible = true;
                                _derivativeOrderWorkSpace.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                _derivativeOrderWorkSpace.Activate();
                            }
                            else
                            {
                                _derivativeOrderWorkSpace.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                _derivativeOrderWorkSpace.BringToFront();
                            }

                        }
                        // Cleared after use, so the next derivative request goes to
                        // DerivativeOrderEntry unless the flag is set again.
                        IsOpenDerOrderWorkSpace = false;
                    }
                    else
                    {
                        // A modification coming from the portfolio sender opens a new
                        // MultipleTradeModification on every call, bypassing the reusable entry
                        // form.
                        if (action == Action.ORDERMODIFICATION && commandContextSender == CommandContextSender.PORTFOLIO)
                        {
                            _TradeModification = new MultipleTradeModification(buyOrSell, OrderEntryType.DEROPTIONORDER, action, data);
                            _TradeModification.MdiParent = _mainForm;
                            _TradeModification.Show();
                        }
                        else
                        {

                            // Otherwise a single DerivativeOrderEntry is kept and reused while it
                            // is not disposed.
                            if (_derivativeOrderEntry == null || _derivativeOrderEntry.IsDisposed)
                            {
                                int px = 0, py = 0;
                                _derivativeOrderEntry = new DerivativeOrderEntry(buyOrSell, OrderEntryType.DEROPTIONORDER, action, data);
                                _derivativeOrderEntry.Action = action.ToString();

                                //if Opened from Excel then show Floating window
                                if ((commandContextSender.ToString().Equals("EXCEL")) || (_derivativeOrderEntry.AboveAll))
                                {
                                    // Here ShowInTaskbar is not changed when choosing the parent;
                                    // it is turned off further down, and only for AboveAll forms.
                                    _derivativeOrderEntry.MdiParent = null;
                                }
                                else
                                {
                                    _derivativeOrderEntry.MdiParent = (Form)_mainForm;
                                }

                                // Same off-screen first show as the equity entry: location saved,
                                // form parked at negative coordinates equal to its size.
                                if (ConfigurationService._logintime == true)
                                {
                                    px = _derivativeOrderEntry.Location.X;
                                    py = _derivativeOrderEntry.Location.Y;
                                    _derivativeOrderEntry.Location = new System.Drawing.Point(-_derivativeOrderEntry.Width, -_derivativeOrderEntry.Height);
                                }

                                // AboveAll forms leave the taskbar and are shown owned by the main
                                // form, whose TopMost is then turned off.
                                if (_derivativeOrderEntry.AboveAll)
                                {
                                    _derivativeOrderEntry.ShowInTaskbar = false;
                                    _derivativeOrderEntry.Show(_mainForm);

                                    _derivativeOrderEntry.BringToFront();

                                    _mainForm.TopMost = false;
                                }
                                else
                                {
                                    _derivativeOrderEntry.Show();
                                }

                                // After the first show the form is hidden and moved back to its
                                // saved location.
                                if (ConfigurationService._logintime == true)
                                {
                                    _derivativeOrderEntry.Visible = false;
                                    _derivativeOrderEntry.Location = new System.Drawing.Point(px, py);
                                }
                            }
                            else
                            {
                                // Refilling the open form is guarded; any failure closes it and
                                // builds a replacement in the catch below.
                                try
                                {
                                    // Action is set before SetDataToForm so the refilled form
                                    // carries the current action.
                                    _derivativeOrderEntry.Action = action.ToString();
                                    if (_derivativeOrderEntry.Visible != true)
                                    {
                                        _derivativeOrderEntry.Visible = true;
                                        _derivativeOrderEntry.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                        _derivativeOrderEntry.Activate();
                                    }
                                    else
                                    {
                                        _derivativeOrderEntry.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                        _derivativeOrderEntry.BringToFront();
                                    }
                                }
                                catch
                                {
                                    // The replacement chooses its parent only from AboveAll,
                                    // without the Excel-sender test or the _logintime off-screen
                                    // step.
                                    _derivativeOrderEntry.Close();
                                    _derivativeOrderEntry = new DerivativeOrderEntry(buyOrSell, OrderEntryType.DEROPTIONORDER, action, data);
                                    if (_derivativeOrderEntry.AboveAll)
                                    {
                                        _derivativeOrderEntry.ShowInTaskbar = false;
                                        _derivativeOrderEntry.MdiParent = null;

                                        _derivativeOrderEntry.Show(_mainForm);

                                        _derivativeOrderEntry.BringToFront();

                                        _mainForm.TopMost = false;
                                    }
                                    else
                                    {
                                        _derivativeOrderEntry.MdiParent = (Form)_mainForm;
                                        _derivativeOrderEntry.Show();

                                    }
                                }
                            }

                        }
                    }
                    #endregion
                }

                else if ((command.Equals(Commands.DERIVATIVE) || command.Equals(Commands.ORDERMODIFICATIONFORMNEW)) &&
                         ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "FOBSE")
                {
                    #region
                    // A request for this single exchange name follows the same workspace-or-entry
                    // flow as the derivative branch above, but has no portfolio-modification path,
                    // so such a request opens the entry form here.
                    if (IsOpenDerOrderWorkSpace)
                    {
                        // Shares _derivativeOrderWorkSpace with the branch above, so a workspace
                        // opened from either branch is reused by both.
                        if (_derivativeOrderWorkSpace == null || _derivativeOrderWorkSpace.IsDisposed)
                        {
                            _derivativeOrderWorkSpace = new DerivativeOrderWorkSpace(buyOrSell, OrderEntryType.DEROPTIONORDER, action, data);
                            _derivativeOrderWorkSpace.Action = action.ToString();

                            //if Opened from Excel then show Floating window
                            if ((commandContextSender.ToString().Equals("EXCEL")) || (_derivativeOrderWorkSpace.AboveAll))
                            {
                                if (_derivativeOrderWorkSpace.AboveAll)
                                {
                                    _derivativeOrderWorkSpace.ShowInTaskbar = false;
                                }
                                _derivativeOrderWorkSpace.MdiParent = null;
                            }
                            else
                            {
                                _derivativeOrderWorkSpace.MdiParent = (Form)_mainForm;
                            }
                            _derivativeOrderWorkSpace.Show();
                        }
                        else
                        {

                            if (_derivativeOrderWorkSpace.Visible != true)
                            {
                                _derivativeOrderWorkSpace.Visible = true;
                                _derivativeOrderWorkSpace.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                _derivativeOrderWorkSpace.Activate();
                            }
                            else
                            {
                                _derivativeOrderWorkSpace.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                _derivativeOrderWorkSpace.BringToFront();
                            }

                        }
                        // Cleared after use, as in the branch above.
                        IsOpenDerOrderWorkSpace = false;
                    }
                    else
                    {

                        // Shares _derivativeOrderEntry with the branch above, so an open entry
                        // form is refilled with this request's data.
                        if (_derivativeOrderEntry == null || _derivativeOrderEntry.IsDisposed)
                        {
                            int px = 0, py = 0;
                            _derivativeOrderEntry = new DerivativeOrderEntry(buyOrSell, OrderEntryType.DEROPTIONORDER, action, data);
                            _derivativeOrderEntry.Action = action.ToString();

                            //if Opened from Excel then show Floating window
                            if ((commandContextSender.ToString().Equals("EXCEL")) || (_derivativeOrderEntry.AboveAll))
                            {
                                _derivativeOrderEntry.MdiParent = null;
                            }
                            else
                            {
                                _derivativeOrderEntry.MdiParent = (Form)_mainForm;
                            }

                            // Off-screen first show while _logintime is true, using the form's own
                            // width and height as negative offsets.
                            if (ConfigurationService._logintime == true)
                            {
                                px = _derivativeOrderEntry.Location.X;
                                py = _derivativeOrderEntry.Location.Y;
                                _derivativeOrderEntry.Location = new System.Drawing.Point(-_derivativeOrderEntry.Width, -_derivativeOrderEntry.Height);
                            }

                            // AboveAll forms leave the taskbar and are shown owned by the main
                            // form, whose TopMost is then turned off.
                            if (_derivativeOrderEntry.AboveAll)
                            {
                                _derivativeOrderEntry.ShowInTaskbar = false;
                                _derivativeOrderEntry.Show(_mainForm);

                                _derivativeOrderEntry.BringToFront();

                                _mainForm.TopMost = false;
                            }
                            else
                            {
                                _derivativeOrderEntry.Show();
                            }

                            // The form is hidden after its first show and returned to its saved
                            // location.
                            if (ConfigurationService._logintime == true)
                            {
                                _derivativeOrderEntry.Visible = false;
                                _derivativeOrderEntry.Location = new System.Drawing.Point(px, py);
                            }
                        }
                        else
                        {
                            // Refill is guarded; a failure closes the form and builds a new one in
                            // the catch.
                            try
                            {
                                _derivativeOrderEntry.Action = action.ToString();
                                if (_derivativeOrderEntry.Visible != true)
                                {
                                    _derivativeOrderEntry.Visible = true;
                                    _derivativeOrderEntry.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                    _derivativeOrderEntry.Activate();
                                }
                                else
                                {
                                    _derivativeOrderEntry.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                    _derivativeOrderEntry.BringToFront();
                                }
                            }
                            catch
                            {
                                // The replacement chooses its parent only from AboveAll.
                                _derivativeOrderEntry.Close();
                                _derivativeOrderEntry = new DerivativeOrderEntry(buyOrSell, OrderEntryType.DEROPTIONORDER, action, data);
                                if (_derivativeOrderEntry.AboveAll)
                                {
                                    _derivativeOrderEntry.ShowInTaskbar = false;
                                    _derivativeOrderEntry.MdiParent = null;

                                    _derivativeOrderEntry.Show(_mainForm);

                                    _derivativeOrderEntry.BringToFront();

                                    _mainForm.TopMost = false;
                                }
                                else
                                {
                                    _derivativeOrderEntry.MdiParent = (Form)_mainForm;
                                    _derivativeOrderEntry.Show();
                                }
                            }
                        }
                    }
                    #endregion
                }
                else if (command.Equals(Commands.DERIVATIVEFAST))
                {
                    #region Derivatives Fast Order
                    // One fast derivative window is kept; it always opens inside the main form,
                    // with no floating, off-screen or AboveAll handling.
                    if (_derivativeFastOrder == null || _derivativeFastOrder.IsDisposed)
                    {
                        // The fast form uses DEROPTIONQUANTITYORDER, the only derivative path here
                        // that does not use DEROPTIONORDER.
                        _derivativeFastOrder = new DerivativeFastOrder(buyOrSell, OrderEntryType.DEROPTIONQUANTITYORDER, action, data);
                        _derivativeFastOrder.MdiParent = _mainForm;
                        _derivativeFastOrder.Show();
                    }
                    else
                    {
                        // An open fast window is refilled and activated; a hidden instance is not
                        // made visible first.
                        _derivativeFastOrder.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                        _derivativeFastOrder.Activate();
                    }
                    #endregion
                }
                else if (command.Equals(Commands.COMMDITYORDER) && (((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "MCX" || ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "NCDEX" || ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "COMNSE" || ((TradingObject[])data)[0].Data[Field.EXCHANGE_NAME].ToString() == "COMBSE" && ((TradingObject[])data)[0].Data[Field.TRADE_SYMBOL].ToString() != "COM") || command.Equals(Commands.ORDERMODIFICATIONFORMNEW))
                {
                    #region Commodity Order
                    // Because && binds tighter than ||, the TRADE_SYMBOL test applies only
                    // alongside the last exchange name, and ORDERMODIFICATIONFORMNEW enters here
                    // for any exchange not caught by the equity or derivative branches. The
                    // commodity workspace is used only while IsOpenComOrderWorkSpace is set.
                    if (IsOpenComOrderWorkSpace)
                    {
                        if (_ComOrderWorkSpace == null || _ComOrderWorkSpace.IsDisposed)
                        {
                            // The workspace constructor takes no order-type argument, unlike the
                            // equity and derivative forms.
                            _ComOrderWorkSpace = new CommdityOrderWorkSpace(buyOrSell, action, data);
                            _ComOrderWorkSpace.Action = action.ToString();

                            //if Opened from Excel then show Floating window
                            if ((commandContextSender.ToString().Equals("EXCEL")) || (_ComOrderWorkSpace.AboveAll))
                            {
                                if (_ComOrderWorkSpace.AboveAll)
                                {
                                    _ComOrderWorkSpace.ShowInTaskbar = false;
                                }
                                _ComOrderWorkSpace.MdiParent = null;
                            }
                            else
                            {
                                _ComOrderWorkSpace.MdiParent = (Form)_mainForm;
                            }
                            _ComOrderWorkSpace.Show();
                        }
                        else
                        {

                            // Hidden workspace instances are revealed, refilled and activated;
                            // visible ones are refilled and raised.
                            if (_ComOrderWorkSpace.Visible != true)
                            {
                                _ComOrderWorkSpace.Visible = true;
                                _ComOrderWorkSpace.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                _ComOrderWorkSpace.Activate();
                            }
                            else
                            {
                                _ComOrderWorkSpace.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                _ComOrderWorkSpace.BringToFront();
                            }

                        }
                        // Cleared after use, so the next commodity request goes to
                        // CommodityOrderEntryForm unless the flag is set again.
                        IsOpenComOrderWorkSpace = false;
                    }
                    else
                    {

                        // Otherwise a single commodity entry form is kept and reused while it is
                        // not disposed.
                        if (_commodityOrder == null || _commodityOrder.IsDisposed)
                        {
                            int px = 0, py = 0;
                            _commodityOrder = new CommodityOrderEntryForm(buyOrSell, action, data);
                            _commodityOrder.Action = action.ToString();

                            //if Opened from Excel then show Floating window
                            if ((commandContextSender.ToString().Equals("EXCEL")) || (_commodityOrder.AboveAll))
                            {
                                // Excel-sent or AboveAll forms float without an MDI parent; the
                                // taskbar setting is left to the AboveAll test below.
                                _commodityOrder.MdiParent = null;
                            }
                            else
                            {
                                _commodityOrder.MdiParent = (Form)_mainForm;
                            }

                            // Off-screen first show while _logintime is true: location saved, form
                            // parked at negative coordinates equal to its size.
                            if (ConfigurationService._logintime == true)
                            {
                                px = _commodityOrder.Location.X;
                                py = _commodityOrder.Location.Y;
                                _commodityOrder.Location = new System.Drawing.Point(-_commodityOrder.Width, -_commodityOrder.Height);
                            }

                            // AboveAll forms leave the taskbar and are shown owned by the main
                            // form, whose TopMost is then turned off.
                            if (_commodityOrder.AboveAll)
                            {
                                _commodityOrder.ShowInTaskbar = false;
                                _commodityOrder.Show(_mainForm);

                                _commodityOrder.BringToFront();

                                _mainForm.TopMost = false;
                            }
                            else
                            {
                                _commodityOrder.Show();
                            }


                            // After the first show the form is hidden and moved back to its saved
                            // location.
                            if (ConfigurationService._logintime == true)
                            {
                                _commodityOrder.Visible = false;
                                _commodityOrder.Location = new System.Drawing.Point(px, py);
                            }
                        }
                        else
                        {
                            // Refill is guarded; a failure closes the form and builds a
                            // replacement in the catch.
                            try
                            {
                                // Action is set before SetDataToForm so the refilled form carries
                                // the current action.
                                _commodityOrder.Action = action.ToString();
                                if (_commodityOrder.Visible != true)
                                {
                                    _commodityOrder.Visible = true;
                                    _commodityOrder.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                    _commodityOrder.Activate();
                                }
                                else
                                {
                                    _commodityOrder.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                                    _commodityOrder.BringToFront();
                                }
                            }
                            catch
                            {
                                // The replacement chooses its parent only from AboveAll, without
                                // the Excel-sender test or the off-screen step.
                                _commodityOrder.Close();
                                _commodityOrder = new CommodityOrderEntryForm(buyOrSell, action, data);
                                if (_commodityOrder.AboveAll)
                                {
                                    _commodityOrder.ShowInTaskbar = false;
                                    _commodityOrder.MdiParent = null;

                                    _commodityOrder.Show(_mainForm);

                                    _commodityOrder.BringToFront();

                                    _mainForm.TopMost = false;
                                }
                                else
                                {
                                    _commodityOrder.MdiParent = (Form)_mainForm;
                                    _commodityOrder.Show();

                                }
                            }
                        }
                    }
                    #endregion
                }
                else if (command.Equals(Commands.EQUITYFAST))
                {
                    #region Equity Fast Order
                    // One equity fast window is kept and always opens inside the main form; it is
                    // built with OrderEntryType.EQUITYFAST.
                    if (_equityFastOrder == null || _equityFastOrder.IsDisposed)
                    {
                        _equityFastOrder = new EquityFastOrder(buyOrSell, OrderEntryType.EQUITYFAST, action, data);
                        _equityFastOrder.MdiParent = _mainForm;
                        _equityFastOrder.Show();
                    }
                    else
                    {
                        // An open fast window is refilled and activated; a hidden instance is not
                        // made visible first.
                        _equityFastOrder.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                        _equityFastOrder.Activate();
                    }
                    #endregion
                }
                else if (command.Equals(Commands.SPREAD))
                {
                    #region Spread order
                    // One spread window is kept and always opens inside the main form.
                    if (_spreadOrders == null || _spreadOrders.IsDisposed)
                    {
                        // The first open passes null instead of data, so the request's data is
                        // used only when an already open spread window is refilled below.
                        _spreadOrders = new SpreadOrderEntryForm(action, null);
                        _spreadOrders.MdiParent = _mainForm;
                        _spreadOrders.Show();
                    }
                    else
                    {
                        // Refilling an open spread window passes the side, data, action and sender
                        // name, as the other reused forms do.
                        _spreadOrders.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                        _spreadOrders.Activate();
                    }
                    #endregion
                }
                else if (command.Equals(Commands.EXENTRY))
                {
                    #region EX Entry
                    // One EX entry window is kept; a new one takes the side, action and data, and
                    // an open one is refilled and activated.
                    if (_exEntry == null || _exEntry.IsDisposed)
                    {
                        _exEntry = new ExEntry(buyOrSell, action, data);
                        _exEntry.MdiParent = _mainForm;
                        _exEntry.Show();
                    }
                    else
                    {
                        _exEntry.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                        _exEntry.Activate();
                    }
                    #endregion
                }
                else if (command.Equals(Commands.EXOFFENTRY))
                {
                    #region EX Off Entry
                    // A new offline entry window is created on every request and no field keeps
                    // it, so repeated requests open several copies.
                    ExOfflineEntry exOffEntry = new ExOfflineEntry();
                    exOffEntry.MdiParent = _mainForm;
                    exOffEntry.Show();
                    #endregion
                }
                else if (command.Equals(Commands.DELIVERYINTENTION))
                {
                    #region Delivery Intention order
                    // One delivery intention window is kept; a new one is built from action and
                    // data only, while an open one is refilled with all four values.
                    if (_deliveryIntentionOrder == null || _deliveryIntentionOrder.IsDisposed)
                    {
                        _deliveryIntentionOrder = new DeliveryIntentionOrderForm(action, data);
                        _deliveryIntentionOrder.MdiParent = _mainForm;
                        _deliveryIntentionOrder.Show();
                    }
                    else
                    {
                        _deliveryIntentionOrder.SetDataToForm(buyOrSell, data, action, commandContextSender.ToString());
                        _deliveryIntentionOrder.Activate();
                    }
                    #endregion
                }
                else if (command.Equals(Commands.PLEDGEORDER))
                {
                    // Pledge and release share _pledgeReleaseOrder, so while either kind is open,
                    // a pledge request only activates that existing window, whatever its order
                    // type.
                    if (_pledgeReleaseOrder == null || _pledgeReleaseOrder.IsDisposed)
                    {
                        _pledgeReleaseOrder = new PledgeRelease(buyOrSell, OrderEntryType.PLEDGE, action, data);
                        _pledgeReleaseOrder.MdiParent = _mainForm;
                        _pledgeReleaseOrder.Show();
                    }
                    else
                    {
                        // The open window is activated without SetDataToForm, so the new request's
                        // data is not applied.
                        _pledgeReleaseOrder.Activate();
                    }
                }
                else if (command.Equals(Commands.RELEASEORDER))
                {
                    // Same shared field as the pledge branch: a release request while a pledge
                    // window is open only activates the pledge window.
                    if (_pledgeReleaseOrder == null || _pledgeReleaseOrder.IsDisposed)
                    {
                        // The release variant differs from the pledge one only in the
                        // OrderEntryType passed to PledgeRelease.
                        _pledgeReleaseOrder = new PledgeRelease(buyOrSell, OrderEntryType.ReleaseOrderEntry, action, data);
                        _pledgeReleaseOrder.MdiParent = _mainForm;
                        _pledgeReleaseOrder.Show();
                    }
                    else
                    {
                        _pledgeReleaseOrder.Activate();
                    }
                }
                else if (command == Commands.ARBPOSITION)
                {
                    // A new arbitrage window is built on every request; the "as" cast gives null
                    // when data is not a QuotePacket-to-string dictionary, and that null is passed
                    // into the form as is.
                    ArbitrageOrderEntryForm form = new ArbitrageOrderEntryForm(data as Dictionary<QuotePacket, string>, "MarketWatchForm");
                    form.MdiParent = _mainForm;
                    form.Show();
                }
            }
            catch (Exception ex)
            {
                // All failures from the routing above end here and are logged, so a request that
                // opens no form is reported.
                string exception = ex.Message;
                // HandleError receives the method name and the exception; the request then ends
                // quietly, and any form closed, hidden or created before the throw stays that way.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("OpenOrderFormInstance", ex, "");
            }
        }
    }
}
