/*
 * Controls the order-slicing form's entry panel and slicing inputs. It decides which fields of the
 * shared bulk-order data entry view the user can edit, loads in-process slices from the report
 * cache into the grid's upload dictionary, and recalculates slice counts and quantities when the
 * quantity or timer fields lose focus. TradingObjectEnableDisable reads _ViewName, the Add button
 * caption, the entry view's OrderTradingObject and Slice_Type, then checks its cases in a fixed
 * order; in each case but the last, the first match applies its field settings and returns.
 * Loading reuses the single OrderTradingObject held by _bulkOrderDataEntryView: SetValue fills it
 * from a DataRow, the grid validates it, and a clone is stored for each valid sequence number. The
 * two Leave handlers share _totalSliceQty, _slicedQty and _SlicingQty, and write their results
 * back into txtNumberOfSlice and txtQtyOfSlice.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using String = System.String;

namespace EltaDor.UI.Forms.Orders
{
    public partial class OrderSlicingForm : BaseForm, ISecurityToolbar, IWorkspace, IPrintable, ITradeForm, IDisposable
    {
        /// <summary>
        /// Sets the enabled state of each data entry field for the given view name. Within a case,
        /// a later call for the same field wins over an earlier one, so the exchange, commodity and
        /// segment checks that follow a block override that block's settings. Reordering those
        /// calls changes what the user can edit.
        /// </summary>
        private void TradingObjectEnableDisable(string viewName)
        {
            // Used only by the final fall-through case; the cases that return early set their own
            // fixed values.
            bool isEnable = false;

            // In the OrderSlicing view, a caption containing RE (a substring test on the
            // upper-cased text) forces the RE case below, whatever viewName the caller passed.
            if (_ViewName.Equals(Commands.OrderSlicing.ToString()) && btnAdd.Text.ToUpper().Contains("RE"))
            {
                viewName = "RE";
            }

            if (_ViewName.Equals(Commands.OrderSlicing.ToString()) && !btnAdd.Text.ToUpper().Contains("RE"))
            {
                   // Only an OrderType of BULKORDER, after trimming and upper-casing, opens the
                   // fields in the fall-through case. Any other type keeps them locked.
                   if (_bulkOrderDataEntryView.OrderTradingObject.OrderType.Trim().ToUpper().Equals("BULKORDER"))
                   {
                       isEnable = true;
                   }
                   else
                   {
                       isEnable = false;
                       // A non-bulk SLICEORDER request in the OrderSlicing view is treated as RE,
                       // so it gets the RE lock set without needing the Dealer_Slicing marker.
                       if (viewName.Equals("SLICEORDER"))
                       {
                           viewName = "RE";
                       }
                   }

            }

            // && binds tighter than ||, so this test means RE, or SLICEORDER together with
            // SHORT_UD8 equal to Dealer_Slicing. A SLICEORDER without that marker falls through to
            // the next tests. viewName must not be null, because ToUpper here and Equals above
            // would throw.
            if (viewName.ToUpper() == "RE" || viewName.ToUpper().Equals("SLICEORDER") && _bulkOrderDataEntryView.GetValue((int)TradingObjectColumns.SHORT_UD8).ToString().Equals("Dealer_Slicing"))
            {
                // Locks the identifying fields, including the numbered ones. Quantity, price,
                // segment, scrip name and stop-loss trigger stay editable, and the checks below
                // then narrow that set.
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(166, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(182, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(383, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(168, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SYMBOL, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(384, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.BS, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(389, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(389, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXTERNALORDNO, false);

                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRODUCT_TYPE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.ORIGINATOR, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.CLIENTACNTCODE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(623, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.TOTAL_QTY, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE_SEGMENT, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRICE, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(183, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(916, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.COMMODITY_TYPE, false);
                // For FONSE, the scrip name enabled just above is turned back off, along with
                // sub-product and commodity type. Expiry ends up disabled for every exchange in
                // this case.
                if (((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("FONSE")))
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXPIRY_DATE, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SUB_PRODUCT, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.COMMODITY_TYPE, false);
                }
                else
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXPIRY_DATE, false);
                }

                // In this case, strike price and option type stay locked for every commodity type.
                if (((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.COMMODITY_TYPE)).ToString().StartsWith("OPT")))
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STRIKE_PRICE, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.OPTION_TYPE, false);
                }
                else
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STRIKE_PRICE, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.OPTION_TYPE, false);
                }

                // The stop-loss trigger, enabled above, stays editable only when EXCHANGE_SEGMENT
                // holds SL in any letter case. For example, sl keeps it on and any other value
                // turns it off.
                if ((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE_SEGMENT)).ToString().ToUpper().Equals("SL"))
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, true);
                }
                else
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, false);
                }
                // These final locks run after all the checks, so ACC_POSITION_CODE, SUB_PRODUCT,
                // SYMBOL and 166 end up disabled whatever the earlier calls did.
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.ACC_POSITION_CODE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SUB_PRODUCT, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SYMBOL, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(166, false);
                return;
            }

            // Reached for any non-RE request when the record carries the Dealer_Slicing marker and
            // viewName is non-empty. Unlike the RE case, total quantity is locked here while
            // segment, price and scrip name stay open. No exchange, option or stop-loss checks
            // run, so those fields keep their previous state.
            if ((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.SHORT_UD8)).ToString().Equals("Dealer_Slicing") && !string.IsNullOrEmpty(viewName))
            {
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(166, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(182, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(383, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(168, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SYMBOL, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(384, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int) TradingObjectColumns.BS, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(389, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(389, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXTERNALORDNO, false);

                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.ORIGINATOR, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(623, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(183, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(916, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.TOTAL_QTY, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE_SEGMENT, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRICE, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, true);

                return;
            }

            // ORDERERROR is matched case-insensitively and opens every listed field. Only in the
            // OrderSlicing view are expiry, strike price, option type and stop-loss trigger then
            // narrowed by the instrument's own values.
            if (viewName.ToUpper() == "ORDERERROR")
            {
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(166, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(182, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(383, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(168, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SYMBOL, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(384, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int) TradingObjectColumns.BS, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(389, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(389, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXTERNALORDNO, true);

                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRODUCT_TYPE, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.ORIGINATOR, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.CLIENTACNTCODE, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(623, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.TOTAL_QTY, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(183, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(916, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE_SEGMENT, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRICE, true);
                // Outside the OrderSlicing view, the instrument-specific fields below keep
                // whatever state they had before this call.
                if (_ViewName.Equals(Commands.OrderSlicing.ToString()))
                {
                    // Unlike the RE case, FONSE here enables expiry while locking scrip name and
                    // sub-product. A commodity type starting with OPT gets strike price and option
                    // type enabled.
                    if (((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("FONSE")))
                    {
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXPIRY_DATE, true);
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, false);
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SUB_PRODUCT, false);
                    }
                    else
                    {
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXPIRY_DATE, false);
                    }

                    if (((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.COMMODITY_TYPE)).ToString().StartsWith("OPT")))
                    {
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STRIKE_PRICE, true);
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.OPTION_TYPE, true);
                    }
                    else
                    {
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STRIKE_PRICE, false);
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.OPTION_TYPE, false);
                    }

                    if (((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE_SEGMENT)).ToString().ToUpper().Equals("SL")))
                    {
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, true);
                    }
                    else
                    {
                        _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, false);
                    }
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.ACC_POSITION_CODE, false);
                }
                return;
            }

            // Exact, case-sensitive match, unlike the other view names. It starts from the same
            // lock set as the RE case but ends by disabling segment, price and scrip name too.
            // Among the fields it sets, only the stop-loss trigger can remain editable, and only
            // when the segment is SL.
            if (viewName == "Market Volume")
            {
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(166, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(182, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(383, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(168, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SYMBOL, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(384, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int) TradingObjectColumns.BS, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(389, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(389, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXTERNALORDNO, false);

                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRODUCT_TYPE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.ORIGINATOR, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.CLIENTACNTCODE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(623, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.TOTAL_QTY, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE_SEGMENT, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRICE, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable(183, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(916, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE_SEGMENT, true);

                // Same exchange, option and stop-loss handling as the RE case.
                if (((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("FONSE")))
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXPIRY_DATE, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SUB_PRODUCT, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.COMMODITY_TYPE, false);
                }
                else
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXPIRY_DATE, false);
                }

                if (((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.COMMODITY_TYPE)).ToString().StartsWith("OPT")))
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STRIKE_PRICE, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.OPTION_TYPE, false);
                }
                else
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STRIKE_PRICE, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.OPTION_TYPE, false);
                }

                if (((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE_SEGMENT)).ToString().ToUpper().Equals("SL")))
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, true);
                }
                else
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, false);
                }
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.ACC_POSITION_CODE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SUB_PRODUCT, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SYMBOL, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable(166, false);

                // These run last, so they override the enables set at the top of this case.
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE_SEGMENT, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRICE, false);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, false);

                return;
            }

            // Fall-through case: every listed field follows isEnable, which is true only for a
            // BULKORDER in the OrderSlicing view without RE in the caption. Example: in another
            // view with an unrecognised viewName, isEnable stays false and everything listed is
            // locked.
            _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(166, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(182, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(383, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(168, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SYMBOL, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(384, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable((int) TradingObjectColumns.BS, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(389, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(389, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXTERNALORDNO, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRODUCT_TYPE, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.ORIGINATOR, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.CLIENTACNTCODE, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(623, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.TOTAL_QTY, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(183, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable(916, isEnable);
            _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXCHANGE_SEGMENT, isEnable);
            // A Slice_Type of MANUAL (trimmed, any letter case) keeps scrip name and price
            // editable even when isEnable is false. A null or empty Slice_Type follows isEnable.
            if (!string.IsNullOrEmpty(Slice_Type) && Slice_Type.Trim().ToUpper().Equals("MANUAL"))
            {
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, true);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRICE, true);
            }
            else
            {
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, isEnable);
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.PRICE, isEnable);
            }


            // Runs after the isEnable pass, so it overrides it. For the listed exchanges (FONSE,
            // FOBSE, CDNSE, CDBSE, MCX, MCXSX, NCDEX), expiry opens and scrip name and sub-product
            // lock, even if MANUAL has just enabled scrip name. ACC_POSITION_CODE is always locked
            // here.
            if (_ViewName.Equals(Commands.OrderSlicing.ToString()))
            {
                if ((((_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("FONSE") || (_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("FOBSE") || (_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("CDNSE")
                    || (_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("CDBSE")
                    || (_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("MCX"))
                    || (_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("MCXSX")
                    || (_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE)).ToString().Equals("NCDEX")))
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXPIRY_DATE, true);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SCRIP_NAME, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.SUB_PRODUCT, false);
                }
                else
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.EXPIRY_DATE, false);
                }

                // Strike price and option type open only for commodity types beginning with OPT.
                if (( (_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.COMMODITY_TYPE)).ToString().StartsWith("OPT")))
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STRIKE_PRICE, true);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.OPTION_TYPE, true);
                }
                else
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STRIKE_PRICE, false);
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.OPTION_TYPE, false);
                }

                // Stop-loss trigger follows the segment: SL in any letter case enables it, and
                // anything else disables it, overriding the isEnable value set above.
                if (( (_bulkOrderDataEntryView.GetValue((int) TradingObjectColumns.EXCHANGE_SEGMENT)).ToString().ToUpper().Equals("SL")))
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, true);
                }
                else
                {
                    _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.STOPLOSSTRIGGERPRICE, false);
                }
                _bulkOrderDataEntryView.ControlEnableOrDisable((int)TradingObjectColumns.ACC_POSITION_CODE, false);
            }
        }

        private void FillSlice()
        {
        }

        /// <summary>
        /// Entry point for rebuilding the upload dictionary. When called off the form's thread, it
        /// queues itself on that thread with BeginInvoke and returns at once, so the caller does
        /// not wait for the load. Any exception is swallowed, leaving the dictionary as far as the
        /// load got.
        /// </summary>
        private void CreateTradingObject()
        {
            try
            {

                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new delegateCreateTradingObject(CreateTradingObject));
                    return;
                }
                CreateTradingObjectDictionaryAllRecords();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds _bulkOrderGridView.dictionaryAllUploadedData from the cached ORDERSLICING
        /// table, keyed by each row's SequenceNO. Each INPROCESS row is pushed into the shared
        /// entry view by SetValue and reported to the grid through ValidateRecord. It is then
        /// stored as a clone when valid or as null when not, so every in-process sequence number
        /// gets a key either way. Rows with any other SliceStatus are skipped.
        /// </summary>
        void CreateTradingObjectDictionaryAllRecords()
        {
            try
            {
                // The rows come from the application's report cache, so they reflect whatever that
                // cache last held under ORDERSLICING.
                DataTable dt = EltaDorApplication.ReportDataCache.GetDataTable("ORDERSLICING");
                // Cleared before the table is checked, so a null or empty table leaves the
                // dictionary empty rather than holding the previous load.
                _bulkOrderGridView.dictionaryAllUploadedData.Clear();

                int sequenceNo = 0;
                bool isValid = false;

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Converted outside the per-row try. A SequenceNO that is not a number
                        // ends the whole loop through the outer catch, keeping only the rows
                        // already processed.
                        sequenceNo = Convert.ToInt32(dr["SequenceNO"]);
                        try
                        {
                            // Case-insensitive status test on the upper-cased text.
                            if (dr["SliceStatus"].ToString().ToUpper() == "INPROCESS")
                            {
                                isValid = SetValue(dr);
                                // The grid receives the validation result for this sequence number
                                // before the dictionary entry is added.
                                _bulkOrderGridView.ValidateRecord(_bulkOrderDataEntryView.OrderTradingObject, sequenceNo, isValid);

                                if (isValid)
                                {
                                    // Stores a clone because the next row's SetValue writes into
                                    // the same OrderTradingObject.
                                    _bulkOrderGridView.dictionaryAllUploadedData.Add(sequenceNo, _bulkOrderDataEntryView.OrderTradingObject.Clone());
                                }
                                else
                                {
                                    // Invalid rows keep their key, with a null value.
                                    _bulkOrderGridView.dictionaryAllUploadedData.Add(sequenceNo, null);
                                }
                            }
                            // Runs for every row, processed or not, so the load takes at least
                            // about a millisecond per row. For example, a 2,000-row table holds
                            // the UI thread for two seconds or more when run through
                            // CreateTradingObject.
                            Thread.Sleep(1);
                        }
                        catch (Exception)
                        {
                            // SetValue catches its own errors, so this handles exceptions from
                            // ValidateRecord, Clone or Add. It marks the grid record for this
                            // sequence number as Invalid Data and continues with the next row.
                            _bulkOrderGridView.SetMessageToGridRecord(sequenceNo.ToString(), "Invalid Data");
                        } 
                    } 
                } 
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies one ORDERSLICING row into the shared data entry view and returns whether the
        /// scrip could be resolved from its Exchange and Code. Any exception, such as a missing
        /// column or a Price that float.Parse rejects, returns false. Fields set before the failure
        /// remain in the view.
        /// </summary>
        private bool SetValue(DataRow dr)
        {
            try
            {
                try
                {
                    // The slice ID goes into TRADINGOBJECTID and TotalSlicingQty into TOTAL_QTY.
                    // The other columns fill the matching view fields by name.
                    _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.TRADINGOBJECTID, dr["OrderSliceID"].ToString());
                    _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.ORIGINATOR, dr["ProOrCli"].ToString());
                    _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.EXCHANGE, dr["Exchange"].ToString());
                    _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.CLIENTACNTCODE, dr["ClientCode"].ToString());
                    _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.PRODUCT_TYPE, dr["ProductType"].ToString());
                    _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.BS, dr["BS"].ToString());
                    _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.SYMBOL, dr["Symbol"].ToString());
                    _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.TOTAL_QTY, dr["TotalSlicingQty"].ToString());
                    _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.PRICE, dr["Price"].ToString());

                    // Runs after the client, exchange, product and price fields are filled and
                    // before the order type is chosen.
                    BindTradingAccount();

                    // A blank or non-positive price gives ORDERTYPE 1, and a positive price gives
                    // 0. For example, Price 0 gives 1 and Price 125.50 gives 0. || short-circuits,
                    // so a blank price is never parsed.
                    if (dr["Price"].ToString().Equals("") || float.Parse(dr["Price"].ToString()) <= 0f)
                        _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.ORDERTYPE, "1");
                    else
                        _bulkOrderDataEntryView.SetValue((int)TradingObjectColumns.ORDERTYPE, "0");

                    if (!dr["ExpiryDate"].ToString().Trim().Equals(""))
                    {
                        string expiry = string.Format("{0:dd/MMM/yyyy}", Convert.ToDateTime(dr["KD5"]));
                    }
                

                    bool isValid = false;
                    // The returned validity comes only from setScripDetails_Code, called on the
                    // shared OrderTradingObject with the row's Exchange and Code.
                    isValid = _bulkOrderDataEntryView.setScripDetails_Code(_bulkOrderDataEntryView.OrderTradingObject, dr["Exchange"].ToString(), dr["Code"].ToString());  
                        
                    return isValid;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            } 
        }

        private void TouchLineCaptionChanges(string buyOrSell)
        {
            buyOrSell.Equals(BuyOrSellType.BUY.ToString());
        }


        #region IMDIChild Members

        /// <summary>
        /// Only data is used: it is handed to the grid's SetDataToBulkOrder, and the side, action
        /// and sender arguments have no effect here.
        /// </summary>
        public void SetDataToForm(BuyOrSellType buyOrSell, object data, EltaDor.Utility.Enums.Action action, string sender)
        {
            _bulkOrderGridView.SetDataToBulkOrder(data);
        }

        #endregion
        private void txtNumberOfSlice_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Resets the five slicing text boxes to 0. The total-quantity box and the private slicing
        /// counters are left unchanged.
        /// </summary>
        private void ClearField()
        {
            txtBlockVol.Text = "0";
            txtmktVolume.Text = "0";
            txtNumberOfSlice.Text = "0";
            txtQtyOfSlice.Text = "0";
            txtSliceQty.Text = "0";
        }
        public new void Dispose()
        {

        }
        /// <summary>
        /// Restores a resizable border every time the form is activated.
        /// </summary>
        private void OrderSlicingForm_Activated(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;
        }

        /// <summary>
        /// Alt+S raises the Add button's Click as if the user had clicked it. The form sees keys
        /// typed into child controls only when its KeyPreview is on.
        /// </summary>
        private void OrderSlicingForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.S)
            {
                btnAdd.PerformClick();
            }       
        }

        private void OrderSlicingForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
          
        }
        /// <summary>
        /// Recomputes the slice count when the per-slice quantity loses focus. The total goes into
        /// _totalSliceQty, the per-slice amount into _slicedQty and the count into _SlicingQty. The
        /// count is then shown in txtNumberOfSlice and count times per-slice in txtQtyOfSlice. Any
        /// exception, such as non-numeric text or no selected market segment, is only logged.
        /// </summary>
        private void txtSliceQty_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty, zero or negative quantity shows a message and returns, leaving every
                // counter and output as it was.
                if (string.IsNullOrEmpty(txtSliceQty.Text) || Convert.ToInt32(txtSliceQty.Text) <= 0)
                {
                    CommonUtility.ShowMessage("Quantity per Slice should be greater than zero.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (!string.IsNullOrEmpty(txtTotalQty.Text))
                    _totalSliceQty = Convert.ToInt32(txtTotalQty.Text);
                else
                    _totalSliceQty = 0;

                if (!string.IsNullOrEmpty(txtSliceQty.Text) && Convert.ToInt32(txtSliceQty.Text) > 0)
                    _slicedQty = Convert.ToInt32(txtSliceQty.Text);
                else
                {
                    txtSliceQty.Text = "0";
                    _slicedQty = 0;
                }

                int marketLotQty = 0;

                // For segments other than NSE and BSE, the market lot of the loaded instrument
                // applies. For NSE and BSE, no lot rules apply.
                if (!"NSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()) && !"BSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()))
                {
                    TradingObject trdObject = _bulkOrderDataEntryView.OrderTradingObject;
                    if (trdObject != null)
                    {
                        // A missing trading object or an empty MARKETLOT gives 0. That skips all
                        // lot handling, so _SlicingQty keeps its previous value, which the last
                        // two lines then display.
                        marketLotQty = string.IsNullOrEmpty(Convert.ToString(trdObject.GetValue(Convert.ToInt32(TradingObjectColumns.MARKETLOT)))) ? 0 : Convert.ToInt32(trdObject.GetValue((int)TradingObjectColumns.MARKETLOT));
                    }

                    if (marketLotQty > 0)
                    {
                        // The per-slice quantity must be a whole number of lots. With a lot of 50,
                        // 200 passes, while 220 warns, sets the slice count to 0 and returns.
                        if ((_slicedQty > 0) && (_slicedQty % marketLotQty != 0))
                        {
                            string message = "Slicing Quantity must be multiple of market lots [" + marketLotQty + "]...";
                            CommonUtility.ShowMessage(message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtNumberOfSlice.Text = "0";
                            return;
                        }



                        double lotCount = 0;
                        if (_totalSliceQty > 0)
                        {
                            // The total is rounded down to whole lots. For example, 1,030 with a
                            // lot of 50 is 20.6 lots, so _totalSliceQty becomes 20 × 50 = 1,000.
                            // An exact multiple is kept as typed.
                            lotCount = Convert.ToDouble(txtTotalQty.Text) / marketLotQty;
                            if ((lotCount % 1) != 0)
                            {
                                _totalSliceQty = Convert.ToInt32(Math.Floor(lotCount)) * marketLotQty;
                            }
                        }
                        else
                            _totalSliceQty = 0;

                        // Integer division: 1,000 / 200 gives 5 slices, and txtQtyOfSlice later
                        // shows 5 × 200 = 1,000.
                        if (!string.IsNullOrEmpty(_slicedQty.ToString()))
                        {
                            if (_slicedQty > 0)
                                _SlicingQty = _totalSliceQty / _slicedQty;
                        }
                    }
                }
                else
                {
                    // NSE and BSE divide the raw total. For example, 1,030 / 200 gives 5 slices
                    // and a sliced total of 1,000, leaving 30 outside the slices.
                    if (!string.IsNullOrEmpty(_slicedQty.ToString()))
                    {
                        if (_slicedQty > 0)
                            _SlicingQty = _totalSliceQty / _slicedQty;
                        else
                            _SlicingQty = 0;
                    }
                }

                txtNumberOfSlice.Text = Convert.ToString(_SlicingQty);
                // Shows the quantity the slices actually cover, which can fall below the total
                // because of the rounding and integer division above.
                txtQtyOfSlice.Text = Convert.ToString(Convert.ToInt32(_SlicingQty * _slicedQty));


            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("txtSliceQty_Leave(object sender, EventArgs e) :: " + ex.Message);
            }
        }
        private void txtClient_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Colours the slicing panels by side. BUY (an exact, case-sensitive match on the combo
        /// text) gives dark blue RGB(25, 25, 125); any other text gives dark red RGB(125, 25, 25).
        /// </summary>
        private void cboBuySell_SelectionChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Text.Equals("BUY"))
            {
                grpBoxTimer.BackColor = System.Drawing.Color.FromArgb(25, 25, 125);
                grpSlicing.BackColor=  System.Drawing.Color.FromArgb(25, 25, 125);
                panel2.BackColor = System.Drawing.Color.FromArgb(25, 25, 125);
                pnlOrderDetails.BackColor = System.Drawing.Color.FromArgb(25, 25, 125);
                groupBox3.BackColor = System.Drawing.Color.FromArgb(25, 25, 125);
                pnlOrderSlicing.BackColor = System.Drawing.Color.FromArgb(25, 25, 125);
            }
            else
            {
                grpBoxTimer.BackColor = System.Drawing.Color.FromArgb(125, 25, 25);
                grpSlicing.BackColor = System.Drawing.Color.FromArgb(125, 25, 25);
                panel2.BackColor = System.Drawing.Color.FromArgb(125, 25, 25);
                pnlOrderDetails.BackColor = System.Drawing.Color.FromArgb(125, 25, 25);
                groupBox3.BackColor = System.Drawing.Color.FromArgb(125, 25, 25);
                pnlOrderSlicing.BackColor = System.Drawing.Color.FromArgb(125, 25, 25);
            }
        }
        
        /// <summary>
        /// Recomputes the slicing figures for the chosen slice type when the total quantity loses
        /// focus, then stores the total in TotalQty. Any exception, such as non-numeric text, is
        /// swallowed without a message. TotalQty then keeps its old value because it is updated
        /// last.
        /// </summary>
        private void txtTotalQty_Leave(object sender, EventArgs e)
        {
            try
            {
                // The caption uses WinForms mnemonic escaping and displays as Slice & Submit. With
                // that caption, the sliced quantity mirrors the total as typed.
                if (btnAdd.Text.Equals("&Slice && Submit"))
                {
                    txtQtyOfSlice.Text = txtTotalQty.Text;
                }
                // MANUAL repeats the per-slice arithmetic of txtSliceQty_Leave, with the same lot
                // rounding and integer division, but without the whole-lot warning. A zero or
                // empty per-slice quantity resets txtSliceQty to 0.
                if (cboSliceType.Text.ToUpper().Equals("MANUAL"))
                {
                    if (!string.IsNullOrEmpty(txtTotalQty.Text))
                        _totalSliceQty = Convert.ToInt32(txtTotalQty.Text);
                    else
                        _totalSliceQty = 0;

                    if (!string.IsNullOrEmpty(txtSliceQty.Text) && Convert.ToInt32(txtSliceQty.Text) > 0)
                        _slicedQty = Convert.ToInt32(txtSliceQty.Text);
                    else
                    {
                        txtSliceQty.Text = "0";
                        _slicedQty = 0;
                    }

                    int marketLotQty = 0;
                    if (!"NSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()) && !"BSE".ToString().Equals(cboMarketSegment.SelectedItem.ToString()))
                    {
                        TradingObject trdObject = _bulkOrderDataEntryView.OrderTradingObject;
                        if (trdObject != null)
                        {
                            marketLotQty = string.IsNullOrEmpty(Convert.ToString(trdObject.GetValue(Convert.ToInt32(TradingObjectColumns.MARKETLOT)))) ? 0 : Convert.ToInt32(trdObject.GetValue((int)TradingObjectColumns.MARKETLOT));
                        }

                        if (marketLotQty > 0)
                        {
                            double lotCount = 0;
                            if (_totalSliceQty > 0)
                            {
                                lotCount = Convert.ToDouble(txtTotalQty.Text) / marketLotQty;
                                if ((lotCount % 1) != 0)
                                {
                                    _totalSliceQty = Convert.ToInt32(Math.Floor(lotCount)) * marketLotQty;
                                }
                            }
                            else
                                _totalSliceQty = 0;

                            if (!string.IsNullOrEmpty(_slicedQty.ToString()))
                            {
                                if (_slicedQty > 0)
                                    _SlicingQty = _totalSliceQty / _slicedQty;
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(_slicedQty.ToString()))
                        {
                            if (_slicedQty>0)
                                _SlicingQty = _totalSliceQty / _slicedQty;
                            else
                                _SlicingQty = 0;
                        }
                    }

                    txtNumberOfSlice.Text = Convert.ToString(_SlicingQty);
                    txtQtyOfSlice.Text = Convert.ToString(Convert.ToInt32(_SlicingQty * _slicedQty));
                }

                // TIMER derives the slice count from time: the interval set in the hour, minute
                // and second pickers is divided into the window between the start and end pickers.
                if (cboSliceType.Text.ToUpper().Equals("TIMER"))
                {
                    int hh = 0, mm = 0, ss = 0, totalSlicedTime = 0, totalTimerTime=0;

                    DateTime tempdtHH = System.Convert.ToDateTime(this.dtPickerHH.Value);
                    // Each picker contributes only its own unit, converted to seconds. For
                    // example, 0 hours, 5 minutes and 0 seconds give 0 + 300 + 0 = 300.
                    hh = System.Convert.ToInt32(tempdtHH.ToString("HH")) * 3600;

                    DateTime tempdtmm = System.Convert.ToDateTime(this.dtPickermm.Value);
                    mm = System.Convert.ToInt32(tempdtmm.ToString("mm")) * 60;

                    DateTime tempdtSS = System.Convert.ToDateTime(this.dtPickerSS.Value);
                    ss = System.Convert.ToInt32(tempdtSS.ToString("ss"));

                    totalSlicedTime = hh + mm + ss;

                    DateTime tempdtStart1 = System.Convert.ToDateTime(this.dtPickerStart.Value);
                    DateTime dtStart = tempdtStart1;
                    // Re-parsing the HH:mm:ss text drops each picker's date, so start and end are
                    // compared as times of day on one date.
                    dtStart = DateTime.Parse(dtStart.ToString("HH:mm:ss"));

                    DateTime tempdtEnd = System.Convert.ToDateTime(dtPickerEnd.Value);                    
                    DateTime dtEnd = DateTime.Parse(tempdtEnd.ToString("HH:mm:ss"));

                    // Duration makes the gap absolute, so swapping start and end gives the same
                    // window. For example, 09:15:00 and 10:15:00 give 3,600 seconds either way.
                    System.TimeSpan span = dtStart.Subtract(dtEnd).Duration();
                    totalTimerTime = Convert.ToInt32(span.TotalSeconds);

                    // An interval longer than the window warns, moves focus to the end picker and
                    // returns before TotalQty is updated.
                    if (totalSlicedTime > totalTimerTime)
                    {
                        CommonUtility.ShowMessage("Time duration should be Greater than Time interval..", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dtPickerEnd.Focus();                       
                        return;
                    }

                    

                    // With both values positive and the check above passed, numOfSlice is at least
                    // 1, so the divisions below never divide by zero. Example: 3,600 / 300 gives
                    // 12 slices. A total of 1,000 then gives 1,000 / 12 = 83 per slice and 83 × 12
                    // = 996 as the sliced quantity.
                    if (totalSlicedTime > 0 && totalTimerTime > 0)
                    {
                        int numOfSlice = 0;

                        numOfSlice = totalTimerTime / totalSlicedTime;

                        txtNumberOfSlice.Text = Convert.ToString(numOfSlice);
                        txtSliceQty.Text = Convert.ToString(Convert.ToInt32(txtTotalQty.Text) / numOfSlice);
                        txtQtyOfSlice.Text = Convert.ToString(Convert.ToInt32(txtSliceQty.Text) * numOfSlice);
                    }
                }
                // Runs for every slice type after the calculations above, unless one of them
                // returned early or threw. An empty total box stores 0.
                if (!string.IsNullOrEmpty(txtTotalQty.Text))
                    TotalQty = Convert.ToInt32(txtTotalQty.Text);
                else
                    TotalQty = 0;
            }
            catch
            {
            }
        }
    }

}
