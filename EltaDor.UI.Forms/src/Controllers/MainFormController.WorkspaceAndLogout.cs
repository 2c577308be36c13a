/*
 * Saves and loads a user's workspace and display settings on a remote workspace service, and logs
 * the user out. Outgoing data is binary-serialized, GZip-compressed, wrapped in the shared
 * `_workspace` object and posted as JSON. Incoming data takes the reverse path: a Base64
 * "WorkSpace" field is decompressed and deserialized through a restricting binder. Every request
 * method overwrites the same `_workspace` instance before serializing it, so requests are meant to
 * run one at a time. `logout` is the main sequence: it saves workspace and settings, disconnects
 * the feed and trading session, closes or hides windows, resets status-bar and toolbar state, and
 * finally pushes the layout, color and font XML to the server.
 */
#region Using


using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.ServiceModel;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Script.Serialization;

using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.TradeAPI;
using EltaDor.TradeAPI.Manager;
using EltaDor.TradeAPI.Util;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Tools;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.UI.Forms.View;
using Syncfusion.Windows.Forms.Tools;
#endregion

namespace EltaDor.UI.Controllers
{
    internal partial class MainFormController:IMainController
    {

        #region Private Member Variable


        
        #endregion


        #region Private Events



        private void ShowCommonPanel()
        {
            // Calls Show only when the ticker panel is hidden, so calling this while it is already
            // visible does nothing.
            if (!_mainForm.TickerCommonPanel.Visible)
            {
                _mainForm.TickerCommonPanel.Show();
            }
        }

        /// <summary>
        /// Save Order Template to WorkSpace.
        /// </summary>
        /// <param name="file">Order Template File</param>
        /// <param name="FileType">FileType</param>
        private void SaveServerSideXML(object file, string FileType)
        {
            try
            {
                // If the URL lookup failed, this is an empty string, and the request below fails
                // inside the try and is only logged.
                string strWorkSpaceUrl = SaveWorkSpaceURL();
                // Callers pass the InnerXml string of a settings document here. GetXMLfromServer
                // later reads it back with a binder that admits only string payloads.
                byte[] templateFileBytes = ObjectToByteArray(file);
                byte[] CompressedByte = GetCompressedByte(templateFileBytes);

                JavaScriptSerializer _objScriptSerializer = new JavaScriptSerializer();

                _workspace.WorkSpaceType = FileType;
                _workspace.WorkSpace = CompressedByte;
                // The trading source setting must parse as a number from 0 to 255, or
                // Convert.ToByte throws and the save is logged and skipped.
                _workspace.Source = Convert.ToByte(ConfigurationService.getTradingSource());
                _workspace.UserId = EltaDorApplication.DealerInfo.ClientCode;

                string sendObject = _objScriptSerializer.Serialize(_workspace);

                var WorkSpaceReqProc = new WebRequestProcessor(strWorkSpaceUrl, "POST", sendObject);

                String response = WorkSpaceReqProc.GetResponse();
                // The parsed response is not kept. Its only effect is that a reply which is not
                // valid JSON throws and is logged.
                _objScriptSerializer.DeserializeObject(response);
            }
            catch (Exception ex)
            {
                // Failures are swallowed after logging, so a logout that calls this three times
                // still continues past a failed save.
                EltaDor.Utility.Logging.ErrorLogger.HandleError("SaveServerSideXML : ", ex, "");
            }
        }

        /// <summary>
        /// Save Workspace.
        /// </summary>
        /// <param name="file">Workspace</param>
        private void SaveServerSideWorkSpace(object file)
        {
            try
            {
                bool isSecured = false;
                string strWorkSpaceUrl = SaveWorkSpaceURL();
                byte[] templateFileBytes = ObjectToByteArray(file);
                byte[] CompressedByte = GetCompressedByte(templateFileBytes);
                JavaScriptSerializer _objScriptSerializer = new JavaScriptSerializer();
                _workspace.WorkSpaceType = "wks";
                _workspace.WorkSpace = CompressedByte;
                _workspace.Source = Convert.ToByte(ConfigurationService.getTradingSource());
                _workspace.UserId = EltaDorApplication.DealerInfo.ClientCode;
                string sendObject = _objScriptSerializer.Serialize(_workspace);
                // The scheme check ignores case because of ToUpper. Any URL beginning with "https"
                // makes both the processor and GetResponse use their secured mode.
                if (strWorkSpaceUrl.ToUpper().StartsWith("HTTPS"))
                {
                    isSecured = true;
                }
                var WorkSpaceReqProc = new WebRequestProcessor(strWorkSpaceUrl, "POST", sendObject, isSecured);

                String response = WorkSpaceReqProc.GetResponse(isSecured);
                _objScriptSerializer.DeserializeObject(response);
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("SaveServerSideWorkSpace : ", ex, "");
            }
        }

        /// <summary>
        /// Get the Compressed byte from the data.
        /// </summary>
        /// <param name="data">data to be compressed</param>
        /// <returns>Compressed byte</returns>
        private byte[] GetCompressedByte(byte[] data)
        {
            // Produces standard GZip output. Even an empty input array yields a non-empty result
            // holding just the header and footer.
            MemoryStream ms = new MemoryStream();
            GZipStream oStream = new GZipStream(ms, CompressionMode.Compress);
            oStream.Write(data, 0, data.Length);
            // The GZip stream must be closed before ToArray, because closing flushes the final
            // compressed block and footer. Without this the bytes would be truncated.
            oStream.Close();
            // MemoryStream.ToArray still works after the GZipStream has closed the underlying
            // stream, so the data is read here and not before.
            byte[] ba = ms.ToArray();
            ms.Close();
            return ba;
        }

        /// <summary>
        /// Get the WorkSpace Service URL.
        /// </summary>
        /// <returns></returns>
        private string SaveWorkSpaceURL()
        {
            string strWorkSpaceUrl = string.Empty;
            try
            {
                // The configured base (protocol, server and port) is joined with the SaveWorkSpace
                // service path. Any exception from the configuration lookup gives an empty string
                // instead of a URL.
                string RMSProtocalandServerIpAndPort = ConfigurationService.GetRMSRequestIPPort();
                strWorkSpaceUrl = RMSProtocalandServerIpAndPort +  "/Services.SaveWorkSpace";
                return strWorkSpaceUrl;
            }
            catch 
            {
                return "";
            }
        }

        /// <summary>
        /// Convert to object.
        /// </summary>
        /// <param name="obj">Input Object</param>
        /// <returns>Object Byte</returns>
        private byte[] ObjectToByteArray(Object obj)
        {
            // A null input gives null. In both save methods this makes GetCompressedByte throw on
            // data.Length, which their catch blocks log.
            if (obj == null)
                return null;
            BinaryFormatter bf = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                // BinaryFormatter needs the object's type to be serializable. A string such as a
                // document's InnerXml qualifies, and other types may throw here.
                bf.Serialize(ms, obj);

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Loads the Server WorkSpace.
        /// </summary>
        private void LoadServerSideWorkSpaceFromMenu()
        {
            try
            {
                // Holds what LoadWorkSpace returns for the downloaded list. The menu update below
                // depends on it being non-null and non-empty.
                Dictionary<string, bool> data = null;

                // GetWorkSpace rethrows after logging, so a failed download jumps straight to the
                // outer catch. In that case no windows are closed and nothing is loaded.
                ArrayList workspaceList = GetWorkSpace();
                // Open windows are closed only when the server returned at least one entry. With
                // an empty list the current windows stay open, though LoadWorkSpace is still
                // called.
                if (workspaceList.Count > 0)
                {
                    foreach (Form frm in _mainForm.MdiChildren)
                    {
                        if (frm.Name.ToUpper().Equals("MARKETWATCHCONTAINER"))
                        {
                            // The market watch container gets the "FORCECLOSE" tag before Close,
                            // the same marking logout applies to this form.
                            frm.Tag = "FORCECLOSE";
                            frm.Close();
                        }
                        else
                        {
                            frm.Close();
                        }
                    }
                }
                data = LoadWorkSpace(workspaceList);

                if (data != null && data.Count >0)
                {
                    WorkSpaceForToolStripMenu(data);
                }
                // This inner try keeps a failure while writing the local workspace file from
                // stopping the layout, color and font downloads that follow.
                try
                {
                    string filePath = ConfigurationService.WorkSpacePath;

                    DirectoryInfo directoryPath = new DirectoryInfo(filePath);

                    if (!Directory.Exists(directoryPath.FullName))
                    {
                        Directory.CreateDirectory(directoryPath.FullName);
                    }
                    // A FileInfo built over the directory path is used only for its FullName. The
                    // workspace file name is appended to it by hand.
                    FileInfo fileInfo = new FileInfo(directoryPath.FullName);
                    string wksPath;
                    // Trading source "7" writes MarketPulse.wks. Every other source writes
                    // EltaDor.wks into the same configured folder.
                    if (ConfigurationService.getTradingSource().Equals("7"))
                    {
                        wksPath = fileInfo.FullName + "\\MarketPulse.wks";
                    }
                    else
                    {
                        wksPath = fileInfo.FullName + "\\EltaDor.wks";
                    }

                    SaveWorkSapceToolStrip();

                    CommonUtility.SaveWorkspace(wksPath, _mainForm, data);
                }
                catch (Exception ex)
                {
                    EltaDor.Utility.Logging.ErrorLogger.HandleError("LoadServerSideWorkSpaceFromMenu", ex, "");
                }
               

                // GetXMLfromServer returns "" on any error or empty reply, so that case skips the
                // merge. A payload that is not a string fails this cast and ends in the outer
                // catch.
                string layoutString = (string)GetXMLfromServer("Layout");
                if (!string.IsNullOrEmpty(layoutString.Trim()))
                {
                    XmlDocument nDoc = new XmlDocument();
                    nDoc.LoadXml(layoutString);
                    XmlNode nodeWS = nDoc.SelectSingleNode("Layout");
                    // The server copy's "Layout" node is merged into the in-memory layout
                    // document. The result replaces that document and is then saved to its file,
                    // so the local file follows the merged state.
                    EltaDorApplication.layoutDoc = LoopThroughAndCreateMissingNodes(EltaDorApplication.layoutDoc, nodeWS, "Layout");
                    EltaDorApplication.layoutDoc.Save(EltaDorApplication.LayoutFilename);
                }
                

                string colorString = (string)GetXMLfromServer("Color");
                if (!string.IsNullOrEmpty(colorString.Trim()))
                {
                    XmlDocument nDoc = new XmlDocument();
                    nDoc.LoadXml(colorString);
                    XmlNode nodeWS = nDoc.SelectSingleNode("Color");
                    EltaDorApplication.colorDoc = LoopThroughAndCreateMissingNodes(EltaDorApplication.colorDoc, nodeWS, "Color");
                    EltaDorApplication.colorDoc.Save(EltaDorApplication.ColorFilename);
                }
                

                string fontString = (string)GetXMLfromServer("Font");
                if (!string.IsNullOrEmpty(fontString.Trim()))
                {
                    XmlDocument nDoc = new XmlDocument();
                    nDoc.LoadXml(fontString);
                    XmlNode nodeWS = nDoc.SelectSingleNode("Font");
                    EltaDorApplication.fontDoc = LoopThroughAndCreateMissingNodes(EltaDorApplication.fontDoc, nodeWS, "Font");
                    EltaDorApplication.fontDoc.Save(EltaDorApplication.FontFilename);
                }
             

                // This message appears only if every step above succeeded, because any earlier
                // exception jumps to the catch below.
                FlashOrderTradeMSG("Server side workspace loaded successfully...");
                
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("LoadServerSideWorkSpaceFromMenu : ", ex, "");
            }
        }

        /// <summary>
        /// Get WorkSpace
        /// </summary>
        /// <returns></returns>
        private ArrayList GetWorkSpace()
        {
            // Starts as an empty list, so a reply with an empty "WorkSpace" field returns no
            // entries instead of null.
            ArrayList workspaceList = new ArrayList();
            try
            {
                bool isSecured = false;
                string strWorkSpaceUrl = GetWorkSpaceUrl();
                JavaScriptSerializer _objScriptSerializer = new JavaScriptSerializer();
                _workspace.WorkSpaceType = "wks";
                // WorkSpace is set to null because a read request carries no payload. Type "wks"
                // and the user and source identify which stored item to return.
                _workspace.WorkSpace = null;
                _workspace.Source = Convert.ToByte(ConfigurationService.getTradingSource());
                _workspace.UserId = EltaDorApplication.DealerInfo.ClientCode;

                string sendObject = _objScriptSerializer.Serialize(_workspace);
                if (strWorkSpaceUrl.ToUpper().StartsWith("HTTPS"))
                {
                    isSecured = true;
                }

                var WorkSpaceReqProc = new WebRequestProcessor(strWorkSpaceUrl, "POST", sendObject, isSecured);

                String response = WorkSpaceReqProc.GetResponse(isSecured);

                var responseFields = _objScriptSerializer.Deserialize<Dictionary<string, string>>(response);
                // The Dictionary indexer throws KeyNotFoundException if the reply has no
                // "WorkSpace" key. Like every other error here, that is logged and rethrown to the
                // caller.
                if (responseFields != null && !string.IsNullOrEmpty(responseFields["WorkSpace"]))
                {
                    byte[] compressedWorkspace = Convert.FromBase64String(responseFields["WorkSpace"]);
                    // This reverses the save path: Base64 text, then GZip bytes from
                    // GetCompressedByte, then BinaryFormatter bytes.
                    byte[] decompressed = TradeHelper.Decompress(compressedWorkspace);
                    using (MemoryStream memoryStream = new MemoryStream(decompressed, 0, decompressed.Length))
                    {

                        BinaryFormatter bFormatter = new BinaryFormatter();
                        // The workspace binder from CommonUtility limits which types the stream
                        // may create during deserialization.
                        bFormatter.Binder = CommonUtility.WorkspaceBinder;
                        object obj = bFormatter.Deserialize(memoryStream);// obj is the object which you want to deserialize

                        // The stored object must be an ArrayList. Any other type throws
                        // InvalidCastException, which is logged and rethrown.
                        workspaceList = (ArrayList)obj;

                    }
                }
            }
            catch (Exception ex)
            {
                EltaDor.Utility.Logging.ErrorLogger.HandleError("GetWorkSpace : ", ex, "");
                throw;
            }
            return workspaceList;
        }

        /// <summary>
        /// Get the XMl from the server
        /// </summary>
        /// <param name="FileType"></param>
        /// <returns></returns>
        private object GetXMLfromServer(string FileType)
        {
            // Every path that returns normally overwrites this initial value, either with the
            // deserialized payload or with "".
            object LayoutData = new object();
            try
            {
                string strWorkSpaceUrl = GetWorkSpaceUrl();

                JavaScriptSerializer _objScriptSerializer = new JavaScriptSerializer();
                _workspace.WorkSpaceType = FileType;
                _workspace.WorkSpace = null;
                _workspace.Source = Convert.ToByte(ConfigurationService.getTradingSource());
                _workspace.UserId = EltaDorApplication.DealerInfo.ClientCode;

                string sendObject = _objScriptSerializer.Serialize(_workspace);

                var WorkSpaceReqProc = new WebRequestProcessor(strWorkSpaceUrl, "POST", sendObject);

                String response = WorkSpaceReqProc.GetResponse();

                var responseFields = _objScriptSerializer.Deserialize<Dictionary<string, string>>(response);
                // If responseFields is null or lacks the key, the exception lands in the catch
                // below and the caller gets "".
                if (!string.IsNullOrEmpty(responseFields["WorkSpace"]))
                {
                    byte[] compressedWorkspace = Convert.FromBase64String(responseFields["WorkSpace"]);
                    byte[] decompressed = TradeHelper.Decompress(compressedWorkspace);

                    using (MemoryStream memoryStream = new MemoryStream(decompressed, 0, decompressed.Length))
                    {

                        BinaryFormatter bFormatter = new BinaryFormatter();
                        // A fresh StringOnlyBinder rejects any type the formatter asks it to
                        // resolve. Such a payload becomes a SerializationException and this method
                        // returns "".
                        bFormatter.Binder = new StringOnlyBinder();
                        LayoutData = bFormatter.Deserialize(memoryStream);// obj is the object which you want to deserialize


                    }
                }
                else
                {
                    LayoutData = "";
                }
            }
            catch
            {
                // Every failure, from the URL to deserialization, collapses to an empty string,
                // and nothing is logged. Callers treat "" as "no settings stored".
                return "";
            }
            return LayoutData;
        }

        /// <summary>
        /// Get the service URL for Load workspace.
        /// </summary>
        /// <returns></returns>
        private string GetWorkSpaceUrl()
        {
            string strWorkSpaceUrl = string.Empty;
            try
            {
                string RMSProtocalandServerIpAndPort = ConfigurationService.GetRMSRequestIPPort();
                // This builds the same base address as SaveWorkSpaceURL, but with the GetWorkSpace
                // service path. Any exception gives an empty URL, and the request that follows
                // fails.
                strWorkSpaceUrl = RMSProtocalandServerIpAndPort +  "/Services.GetWorkSpace";
                return strWorkSpaceUrl;
            }
            catch 
            {
                return "";
                    
            }
        }




        /// <summary>
        /// Allows only string payloads; any other type in the stream is refused.
        /// </summary>
        private sealed class StringOnlyBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Throws for every assembly and type name it is asked to bind, so no type that needs
            /// resolving can be created from the stream.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                throw new System.Runtime.Serialization.SerializationException("Unexpected type: " + typeName);
            }
        }

        private void logout()
        {
            // The isLogout flag keeps a second call made while logout is running from repeating
            // the whole sequence. The flag is cleared at the end, so a later logout runs normally.
            if (!isLogout)
            {
                // These per-session configuration flags are reset before anything else.
                // DockMiniDepth is the only one set back to true.
                ConfigurationService.inMemoryReportsDataNetposition = false;
                ConfigurationService.inMemoryOrderAndTrade = false;
                ConfigurationService.inMemoryAssetReport = false;
                ConfigurationService.AutoAsset = false;
                ConfigurationService.RMSUserType = false;
                ConfigurationService.DockMiniDepth = true;

                // IsLogOut is set here, before any save step, so the IsLogOut checks further down
                // see a logout in progress.
                ConfigurationService.IsLogOut = true;
                isLogout = true;
                StopATControllerService();
                try
                {

                    EltaDorApplication.WatchController.CloseStaticMWatch();
                    EltaDorApplication.EventLogger.CreateLogForMessageLog();
                    EltaDorApplication.WatchController.StoptUnderlyingScripThread();
                    // Writing the property Messagebar Tabname to config file on logout.
                    CustomizeUserInterface.WriteMessageBarLayoutXMLAfterClose("MessageBar",_mainForm.tabMessages.SelectedTab.Text);
                    EltaDorApplication.ReportDataCache.RemoveTable("MESSAGELOG");
                    // The workspace is saved only when the reload-previous-workspace preference is
                    // on. Source "7" saves directly with no prompt.
                    if (PreferencesController.ReLoadPreviousWorkSpace)
                    {
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            saveWorkSpace();
                        }
                        else
                        {
                            if (ConfigurationService.IsLogOut)
                            {
                                string val = string.Empty;

                                #region Generate WorkSpace

                                try
                                {
                                    // When no default workspace is configured, "EltaDor.wks" is
                                    // stored both in the preferences table and in memory, so the
                                    // save below has a target. Failures here are ignored silently.
                                    if (string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                                    {
                                        val = "EltaDor.wks";
                                        using (PreferencesDAL Mkt = new PreferencesDAL())
                                        {

                                            Mkt.UpdateMktOpenWithTab("Update PreferencesSetting set preferenceValue ='" + val + "' where preferenceKey = 'DefaultWorkSpace'  and preferenceType='WorkSpacePreferences'");
                                        }

                                        PreferencesController.DefaultWorkSpace = val;
                                    }
                                }
                                catch { }
                                #endregion
                            }

                            if (!string.IsNullOrEmpty(PreferencesController.DefaultWorkSpace))
                            {
                                // The save prompt appears only for a market watch whose title does
                                // not end with " Portfolio". The standalone form is checked before
                                // the container, and with neither present the workspace is saved
                                // without asking.
                                if (_MktWatchForm != null && !_MktWatchForm.Text.EndsWith(" Portfolio"))
                                {
                                    SaveWorkSapceToolStrip();
                                    DialogResult MsgBoxResult = CommonUtility.ShowMessage("Do you want to save the changes in Default Workspace with current open windows.", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    if (MsgBoxResult == DialogResult.Yes)
                                    {
                                        saveChangesDefaultWorkSpaceLogOut();


                                    }

                                }
                                else if (_MktWatchContainer != null && !_MktWatchContainer.Text.EndsWith(" Portfolio"))
                                {
                                    SaveWorkSapceToolStrip();
                                    DialogResult MsgBoxResult = CommonUtility.ShowMessage("Do you want to save the changes in Default Workspace with current open windows.", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    if (MsgBoxResult == DialogResult.Yes)
                                    {
                                        saveChangesDefaultWorkSpaceLogOut();

                                    }
                                }
                                else
                                    saveWorkSpace();

                            }
                        }
                    }
                    // Voice trading is unloaded only when the icon-and-text preference is on and
                    // the trading source is "7".
                    if (PreferencesController.MPIsEnableIconAndText)
                    {
                        if (ConfigurationService.getTradingSource().Equals("7"))
                        {
                            _mainForm.unLoadVoiceTrading();
                        }
                    }
                }
                catch (Exception ex) 
                {
                    EltaDor.Utility.Logging.ErrorLogger.HandleError("MainFormController - CloseStaticMWatch()", ex, strMessageString + "1");
                }
                try
                {
                    // The message lists are cleared only while a data feed exists. The status
                    // buttons are set to red whether or not a feed was connected.
                    if (EltaDorApplication.DataFeed != null)
                    {
                        _mainForm.ucBroadcastMessage.lstStatusMsg.Items.Clear();
                        _mainForm.ucOrderTradeMessage.lstStatusMsg.Items.Clear();
                        _mainForm.ucSystemMessage.lstStatusMsg.Items.Clear();
                        _mainForm.ucAdminMessage.lstStatusMsg.Items.Clear();
                        _mainForm.ucAlertMessage.lstStatusMsg.Items.Clear();
                        _mainForm.ucExchangeMessage.lstStatusMsg.Items.Clear();

                        EltaDorApplication.DataFeed.disconnect();
                    }
                    ConfigurationService.IsFeedConnected = false;

                    _mainForm.btnFS.BackColor = Color.Red;

                    this.FeedNameWithProtocol();

                    _mainForm.btnTS.BackColor = Color.Red;
                    _mainForm.btnIVR.BackColor = Color.Tomato;
                    // The online backup dialog is modal and blocks logout until it closes. It runs
                    // only when the preference is on, the trading connection is up, and the logout
                    // was not caused by a login from another terminal.
                    if (PreferencesController.IsAutoOnlineBackUponlogout && !LoginFromOtherTerminal && ConfigurationService.IsTradingConnected)
                    {
                        ConfigurationService.AutoOnlineBackupOnLogOut = true;
                        _logoffOnlineBackup = new AutoOnlineBackuponlogout();
                        _logoffOnlineBackup.ShowDialog(_mainForm);
                    }
                    // Cleared on every logout, so the other-terminal flag applies to one logout
                    // only.
                    LoginFromOtherTerminal = false;

                    EltaDorApplication.ReportDataCache.reportTimeStamp.Clear();
                    EltaDorApplication.LogoutFromTradingServer();
                    _loadMenu = false;

                    // Reset the values for the FullTrade Client on Logout
                    EltaDorApplication.DealerInfo.Reset();
                    ConfigurationService.ReverseMessageColumnsListDic.Clear();

                    // The window, settings-file and status-bar cleanup below runs only if a login
                    // is recorded, and it clears that record first.
                    if (_isLogedOn)
                    {
                        _isLogedOn = false;

                        DOWNLOAD_COMPLETE = "FALSE";


                        if (_mainForm != null)
                        {
                            if (_mainForm.MdiChildren != null)
                            {

                                // The market watch container is always tagged and closed. The
                                // other windows are closed only if the close-all preference is on,
                                // and are otherwise just hidden.
                                foreach (Form frm in _mainForm.MdiChildren)
                                {
                                    if (frm.Name.ToUpper().Equals("MARKETWATCHCONTAINER"))
                                    {
                                        frm.Tag = "FORCECLOSE";
                                        frm.Close();
                                    }
                                    else if (PreferencesController.IsCloseAllWindowsOnLogOff)
                                    {
                                        if (frm.Name.ToUpper().Equals("MARKETWATCHFORM"))
                                        {
                                            frm.Tag = "FORCECLOSE";
                                            frm.Close();
                                        }
                                        else
                                            frm.Close();
                                    }
                                    else
                                    {
                                        frm.Hide();
                                    }
                                }
                            }
                        }

                        if (_profilepicture != null)
                        {
                            _profilepicture.pbProfileImage.Visible = false;
                            _profilepicture.txtuser.Text = string.Empty;
                            _profilepicture.DisposeGraphicsObject();

                        }

                        
                        if (_indexView != null)
                        {
                            _indexView.Close();
                        }
                        if (MDepth != null)
                            MDepth.Close();

                        _mainForm.SetStatusBarSizeOnLogout();

                        PREFERED_LOGIN_STATUS = "logout";

                        //When Client watchlist is enabled, while changing the color preferences, the color xml is getting saved with the WatchList colors. In FTLite also. 
                        if (ConfigurationService.getTradingSource().Trim().Equals("7"))
                        {
                            if (PreferencesController.ApplyClientDealerOppositeColor)
                            { 
                                EltaDorApplication.colorDoc.Save(ConfigurationManager.AppSettings["ColorXml"].ToString());
                            }
                            else
                            {
                                EltaDorApplication.colorDoc.Save(ConfigurationManager.AppSettings["FTLiteColorXml"].ToString());
                            }
                        }
                        else 
                        {
                            if (PreferencesController.ApplyClientDealerOppositeColor)
                            {
                                EltaDorApplication.colorDoc.Save(ConfigurationManager.AppSettings["FTLiteColorXml"].ToString());
                            }
                            else
                            {
                                EltaDorApplication.colorDoc.Save(ConfigurationManager.AppSettings["ColorXml"].ToString());
                            }
                        
                        }

                        EltaDorApplication.layoutDoc.Save(ConfigurationManager.AppSettings["LayoutXml"].ToString());
                        EltaDorApplication.fontDoc.Save(ConfigurationManager.AppSettings["FontXml"].ToString());
                        xml.Save(ConfigurationService.getMenuItemsInfo());

                        // The in-memory TimeIntervalMktMovement value is written back into the
                        // config document's appSettings entry, if that entry exists, before the
                        // whole document is saved.
                        XmlNode mnu1 = EltaDorApplication.configDoc.SelectSingleNode("configuration/appSettings/add[@key = 'TimeIntervalMktMovement']");
                        if (mnu1 != null)
                        {
                            mnu1.Attributes.GetNamedItem("value").Value = ConfigurationService.TimeIntervalMktMovement;

                        }
                        EltaDorApplication.configDoc.Save(EltaDorApplication.ConfigFileName);

                        _mainForm.TickerCommonPanel.Hide();
                        _mainForm.TickerEqPanel.Hide();
                        _mainForm.TickerItegratedPanel.Hide();
                        _mainForm.TickerDerivativePanel.Hide();
                        _mainForm.TickerSpotPanel.Hide();
                        _mainForm.TickerTradePanel.Hide();
                        _mainForm.securityToolbar1.ClearControls();

                        // Each status panel is updated only if it has not been disposed. The first
                        // one shows the status word, here "LOGOUT".
                        if (!_mainForm.sbAdvPnlMessage.IsDisposed)
                        {
                            _mainForm.sbAdvPnlMessage.Text = PREFERED_LOGIN_STATUS.ToUpper();
                        } if (!_mainForm.sbAdvPnlFONSE_NV.IsDisposed)
                        {
                            _mainForm.sbAdvPnlFONSE_NV.Text = "";
                            _mainForm.sbAdvPnlFONSE_NV.ToolTip = "NSEFO Net Value";
                        }
                        if (!_mainForm.sbAdvPnlNSE_NV.IsDisposed)
                        {
                            _mainForm.sbAdvPnlNSE_NV.Text = "";
                            _mainForm.sbAdvPnlNSE_NV.ToolTip = "NSE Net Value";
                        }
                        if (!_mainForm.sbAdvPnlMCX_NV.IsDisposed)
                        {
                            _mainForm.sbAdvPnlMCX_NV.Text = "";
                            _mainForm.sbAdvPnlMCX_NV.ToolTip = "MCX Net Value";
                        }
                        _mainForm.rchAvailableMargin.Text = "";

                        if (!_mainForm.sbAdvPnlMCXSX_NV.IsDisposed)
                        {
                            _mainForm.sbAdvPnlMCXSX_NV.Text = "";
                            _mainForm.sbAdvPnlMCXSX_NV.ToolTip = "MCXSX Net Value";
                        }
                        if (!_mainForm.sbAdvPnlNCDEX_NV.IsDisposed)
                        {
                            _mainForm.sbAdvPnlNCDEX_NV.Text = "";
                            _mainForm.sbAdvPnlNCDEX_NV.ToolTip = "NCDEX Net Value";
                        }
                        if (!_mainForm.sbAdvPnlBSE_NV.IsDisposed)
                        {
                            _mainForm.sbAdvPnlBSE_NV.Text = "";
                            _mainForm.sbAdvPnlBSE_NV.ToolTip = "BSE Net Value";
                        }
                        if (!_mainForm.sbAdvPnlFOBSE_NV.IsDisposed)
                        {
                            _mainForm.sbAdvPnlFOBSE_NV.Text = "";
                            _mainForm.sbAdvPnlFOBSE_NV.ToolTip = "FOBSE Net Value";
                        }

                        if (!_mainForm.sbAdvPnlCDNSE_NV.IsDisposed)
                        {
                            _mainForm.sbAdvPnlCDNSE_NV.Text = "";
                            _mainForm.sbAdvPnlCDNSE_NV.ToolTip = "CDNSE Net Value";
                        }
                        if (!_mainForm.sbAdvPnlCDBSE_NV.IsDisposed)
                        {
                            _mainForm.sbAdvPnlCDBSE_NV.Text = "";
                            _mainForm.sbAdvPnlCDBSE_NV.ToolTip = "CDBSE Net Value";
                        }

                        PreferencesController.IsAutoLockStart = false;
                        EltaDorApplication.TradeController.IsFromDownloadReportForm = false;
                        EltaDorApplication.TradeController.IsFromDownloadMasterForm = false;
                        EltaDorApplication.TradeController._isSingleDownload = false;
                        EltaDorApplication.DealerInfo.ActiveClient = "";
                        _mainForm.cboActiveClient.DataSource = null;
                        _mainForm.cboActiveClient.Visible = false;
                        _mainForm.btnActiveClient.Visible = false;
                        _mainForm.ClearClientName();

                        // The menu is rebuilt here, after _loadMenu was cleared above.
                        loadMenu();
                        EltaDorApplication.DealerInfo.IsRelogin = false;
                        ConfigurationService._isReConnectStopMsgSCSI = false;

                        if (_livechat != null)
                        {
                            if (!_livechat.IsDisposed)
                            {
                                _livechat.Close();

                            }
                        }
                        _mainForm.securityToolbar1.rchM2MBPL.Text = "";

                        // The loop runs backwards because closing a form removes it from
                        // Application.OpenForms, and a forward loop would skip the entry that
                        // shifts into the closed slot. Only MainForm and ProfilePicture stay open.
                        for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                        {
                            Form aForm = Application.OpenForms[i];
                            if (!aForm.Name.Equals("MainForm")&& !aForm.Name.Equals("ProfilePicture"))
                            {
                                Application.OpenForms[i].Close();
                            }
                        }
                    }

                    // The symbol entry controls are disabled on every logout, even when no login
                    // was recorded.
                    _mainForm.securityToolbar1.txtNSEEQ.Enabled = false;
                    _mainForm.securityToolbar1.txtBSEEqSymbol.Enabled = false;
                    _mainForm.securityToolbar1.cboSecGrp.Enabled = false;
                    _mainForm.securityToolbar1.cboScripCodeBSE.Enabled = false;
                    _mainForm.securityToolbar1.cboSecSeries.Enabled = false;


                    DataTable dtMessageLog = EltaDorApplication.ReportDataCache.GetFilteredDataTable("ALERTLOG", "");

                    // Pending alert log rows are written only when the cached table exists and has
                    // at least one row.
                    if (dtMessageLog != null && dtMessageLog.Rows.Count > 0)
                    {
                        EltaDorApplication.TradeController.InsertAlertLog(dtMessageLog, "ALERTLOG");
                    }

                    // The settings are pushed to the server last, after the local files were
                    // saved. Each document goes up as its InnerXml string, which is the form
                    // GetXMLfromServer accepts on reload.
                    if (PreferencesController.SaveServerSideWorkSpace && ConfigurationService.IsLogOut)
                    {
                        SaveServerSideXML(EltaDorApplication.layoutDoc.InnerXml, "Layout");
                        SaveServerSideXML(EltaDorApplication.colorDoc.InnerXml, "Color");
                        SaveServerSideXML(EltaDorApplication.fontDoc.InnerXml, "Font");

                    }
                    
                }
                catch (Exception ex)
                {
                    EltaDor.Utility.Logging.ErrorLogger.HandleError("MainFormController - logout()", ex, "");
                }
                // Runs after both try blocks, so the guard is released even when a step above
                // failed.
                isLogout = false;

            }
        }
        /// <summary>
        /// Exiting runs the full logout sequence, with the same re-entry guard.
        /// </summary>
        public void exit()
        {
            logout();
        }
        

        /// <summary>
        /// Ends only the trading session, reset dealer info and status buttons. Unlike logout it
        /// has no re-entry guard and does no window, file or workspace handling.
        /// </summary>
        public void LogOut()
        {
            EltaDorApplication.ReportDataCache.reportTimeStamp.Clear();
            EltaDorApplication.LogoutFromTradingServer();
            EltaDorApplication.DealerInfo.Reset();

            _mainForm.btnTS.BackColor = Color.Red;
            _mainForm.btnIVR.BackColor = Color.Tomato;
        }

        /// <summary>
        /// Adds menuID under "Key" and a new Menuinfo under "Value" to the shared menuItemDetails
        /// table and returns that same table. If the table already holds these keys, Hashtable.Add
        /// throws ArgumentException.
        /// </summary>
        private Hashtable MenuDetails(XmlNode node)
        {
            Menuinfo info = new Menuinfo();

            menuItemDetails.Add("Key", menuID);
            menuItemDetails.Add("Value", info);
            return menuItemDetails;
        }

        #endregion





       }
}
