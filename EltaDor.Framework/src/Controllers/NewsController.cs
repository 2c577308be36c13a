/*
 * Caches the latest news packet per category, taken from the packet's headline, and sends it to
 * the one view registered for that category. Packets without a Umc are dropped. For the rest,
 * security names are resolved to profile values and written into the packet's last column before
 * dispatch, using the category's exchange and market type from the application's Categories table.
 * A view can register before or after data arrives: registering replays the cached packet, and
 * each new packet goes to the view current at that moment. The three public methods lock the
 * controller instance, so registration, removal and updates run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using EltaDor.DataFeed;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using System.Windows.Forms;

namespace EltaDor.Framework.Controllers
{
    public class NewsController
    {
        #region private variables

        /// <summary>
        /// Holds only the newest packet per category; an older one is replaced, not queued.
        /// </summary>
        private Dictionary<string, IPacket> _categoryDataCollection = new Dictionary<string, IPacket>();
        /// <summary>
        /// Reverse map used by RemoveView to find a view's category; because of Dictionary.Add,
        /// registering the same view twice throws.
        /// </summary>
        private Dictionary<IView, string> _viewCategoryCollection = new Dictionary<IView, string>();
        /// <summary>
        /// One view per category: a later AddView for a category replaces the earlier view here,
        /// while both stay in the view-to-category map.
        /// </summary>
        private Dictionary<string, IView> _categoryViewCollection = new Dictionary<string, IView>();
        /// <summary>
        /// Cache from security name to profile value, created on the first miss and kept for the
        /// controller's lifetime; it is keyed by name alone, not by exchange or market type.
        /// </summary>
        private Dictionary<string, string> _scripCodeCollection;
        #endregion

        #region Interface Methods
        public void AddView(IView registerView, string category)
        {
            lock (this)
            {
                // A null category registers nothing, so that view gets no updates and RemoveView
                // finds no entry for it.
                if (category != null)
                {
                    _viewCategoryCollection.Add(registerView, category);
                    if (!_categoryViewCollection.ContainsKey(category))
                    {
                        _categoryViewCollection.Add(category, registerView);
                    }
                    else
                    {
                        _categoryViewCollection[category] = registerView;
                    }

                    // Replays the cached packet so a view registered after data arrived still
                    // shows the latest news.
                    if (_categoryDataCollection.ContainsKey(category))
                    {
                        UpdateView(_categoryDataCollection[category], category);
                    }
                }
            }
        }

        /// <summary>
        /// The category stays with a later view that replaced this one for it.
        /// </summary>
        public void RemoveView(IView unRegisterView)
        {
            lock (this)
            {
                // For an unregistered view this stays the empty string, so only a category keyed
                // "" that maps to this same view object would be removed.
                string unRegisterCategory = "";

                if (_viewCategoryCollection.ContainsKey(unRegisterView))
                {
                    unRegisterCategory = _viewCategoryCollection[unRegisterView];
                }

                if (_categoryViewCollection.ContainsKey(unRegisterCategory) && _categoryViewCollection[unRegisterCategory] == unRegisterView)
                {
                    _categoryViewCollection.Remove(unRegisterCategory);
                }
                // Dictionary.Remove on an absent key returns false, so removing an unknown view
                // changes nothing.
                _viewCategoryCollection.Remove(unRegisterView);
            }
        }


        public void UpdateDataCollection(IPacket newsPacket)
        {
            lock (this)
            {
                // The headline is the key for both the cache and the view lookup; the cast throws
                // for any packet that is not a NewsPacket.
                string category = ((NewsPacket)newsPacket).Headline;

                IPacket udpateData = newsPacket;

                // Packets with no Umc are neither cached nor dispatched.
                if (!string.IsNullOrEmpty(udpateData.Umc))
                {
                    if (!_categoryDataCollection.ContainsKey(category))
                    {
                        _categoryDataCollection.Add(category, udpateData);
                    }
                    else
                    {                   
                        _categoryDataCollection[category] = udpateData;                
                    }

                    // Index of the last column, which receives the resolved profile value for each
                    // row.
                    int columnCount = ((NewsPacket)newsPacket).ColumnCount - 1;

                    // Either spelling of the security name header is accepted; with neither, the
                    // rows stay unchanged but the packet is still cached and dispatched.
                    int securityNameColumn = ((NewsPacket)newsPacket).AvailableColumns.IndexOf("Security Name");

                    if (securityNameColumn == -1)
                    {
                        securityNameColumn = ((NewsPacket)newsPacket).AvailableColumns.IndexOf("SecurityName");
                    }

                    string headLine = category;
                    if (headLine != null && headLine.Trim().Length > 0)
                    {
                        // Single quotes are doubled so a headline containing an apostrophe stays a
                        // valid DataTable.Select literal; only the first matching row's exchange
                        // and market type are used.
                        DataRow[] rows = EltaDorApplication.Categories.Select("CategoryName ='" + headLine.Replace("'", "''") + "'");

                        if (rows != null && rows.Length > 0)
                        {
                            string exchangeName = rows[0]["ExchangeName"].ToString();
                            string marketType =   rows[0]["MarketType"].ToString();

                            if (securityNameColumn >= 0)
                            {
                                for (int row = 0; row < ((NewsPacket)newsPacket).RowCount; row++)
                                {
                                    string secName = ((NewsPacket)newsPacket).GetCellValue(row, securityNameColumn).ToString();
                                    string profileValue;

                                    if (_scripCodeCollection != null && _scripCodeCollection.Count > 0 && _scripCodeCollection.ContainsKey(secName))
                                    {
                                        profileValue = _scripCodeCollection[secName];
                                    }
                                    else
                                    {
                                        profileValue = GetScripCode(exchangeName, marketType, secName);
                                        if (_scripCodeCollection == null)
                                        {
                                            _scripCodeCollection = new Dictionary<string, string>();
                                        }
                                        // Null or empty results are not cached, so a name with no
                                        // profile value is looked up again on every packet.
                                        if (profileValue != null && profileValue.Length > 0)
                                        {
                                            _scripCodeCollection.Add(secName, profileValue);
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(profileValue))
                                    {
                                        ((NewsPacket)newsPacket).SetCellValue(row, columnCount, profileValue);
                                    }
                                }
                            }
                        }
                    }

                    // Dispatch also happens when no category row or name column was found, sending
                    // the packet as received.
                    UpdateView(udpateData, category);
                }
            }
        }

        private void UpdateView(IPacket qPacket, string scripKey)
        {
            // Packets for a category with no registered view are only cached.
            if (_categoryViewCollection.ContainsKey(scripKey))
            {
                IView updateView = _categoryViewCollection[scripKey];

                if (updateView != null)
                {
                    // BeginInvoke runs AddCompleted on another thread without waiting for it, so
                    // the view handles the packet outside the controller lock; the object it
                    // receives is the same one held in the cache.
                    AddCompleteDelegate addComplete = new AddCompleteDelegate(updateView.AddCompleted);
                    addComplete.BeginInvoke(qPacket, null, null);
                }
            }
        }
        #endregion
        /// <summary>
        /// Called only on a cache miss in UpdateDataCollection.
        /// </summary>
        private String GetScripCode(string exchange,string instrumentType, string securityName)
        {
            return LookUpService.GetProfileValue(exchange, instrumentType, securityName);
        }
    }
}
