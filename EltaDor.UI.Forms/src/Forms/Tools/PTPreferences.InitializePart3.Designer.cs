namespace EltaDor.UI.Forms.Tools
{
    public partial class PTPreferences : EltaDor.UI.Forms.Base.ThemeBaseForm
    {
        private void InitializeComponentPart3()
        {
            // 
            // lblDefaultOrderAsset
            // 
            this.lblDefaultOrderAsset.TabIndex = 89;
            this.lblDefaultOrderAsset.Text = "Default Order Form On Asset Report(F1/F2):";

            // 
            // DataWindowOption3
            // 
            this.DataWindowOption3.Controls.Add(this.chkIVRClientDashboard);
            this.DataWindowOption3.Controls.Add(this.chkIVROrderBook);
            this.DataWindowOption3.Controls.Add(this.chkIVRNetPosition);
            this.DataWindowOption3.Controls.Add(this.chkIVRTradeBook);
            this.DataWindowOption3.Controls.Add(this.chkIVRClientMargin);
            this.DataWindowOption3.Location = new System.Drawing.Point(10, 328);
            this.DataWindowOption3.Name = "DataWindowOption3";
            this.DataWindowOption3.Size = new System.Drawing.Size(566, 46);
            this.DataWindowOption3.TabIndex = 71;
            this.DataWindowOption3.TabStop = false;
            this.DataWindowOption3.Text = "Open Default Report for Dynamic Dealer";
            this.DataWindowOption3.Visible = false;

            // 
            // pnlPerformance
            // 
            this.pnlPerformance.Controls.Add(this.grpPreferences);
            this.pnlPerformance.Controls.Add(this.grpChart);
            this.pnlPerformance.Controls.Add(this.grpSmartOptions);
            this.pnlPerformance.Controls.Add(this.chkKeepOpenMySqlConnection);
            this.pnlPerformance.Location = new System.Drawing.Point(1, 1000);
            this.pnlPerformance.Name = "pnlPerformance";
            this.pnlPerformance.Size = new System.Drawing.Size(584, 290);
            this.pnlPerformance.TabIndex = 77;

            // 
            // grpPreferences
            // 
            this.grpPreferences.Controls.Add(this.rbtBestApr);
            this.grpPreferences.Controls.Add(this.rbtBestPerf);
            this.grpPreferences.Location = new System.Drawing.Point(2, 25);
            this.grpPreferences.Name = "grpPreferences";
            this.grpPreferences.Size = new System.Drawing.Size(566, 50);
            this.grpPreferences.TabIndex = 67;
            this.grpPreferences.TabStop = false;
            this.grpPreferences.Text = "[ EltaDor Application ]";

            // 
            // rbtBestApr
            // 
            this.rbtBestApr.AutoSize = true;
            this.rbtBestApr.Location = new System.Drawing.Point(22, 22);
            this.rbtBestApr.Name = "rbtBestApr";
            this.rbtBestApr.Size = new System.Drawing.Size(152, 17);
            this.rbtBestApr.TabIndex = 28;
            this.rbtBestApr.TabStop = true;
            this.rbtBestApr.Text = "Adjust for best appearance";
            this.rbtBestApr.UseVisualStyleBackColor = true;
            this.rbtBestApr.Click += new System.EventHandler(this.rbtBestApr_Click);

            // 
            // rbtBestPerf
            // 
            this.rbtBestPerf.AutoSize = true;
            this.rbtBestPerf.Location = new System.Drawing.Point(208, 22);
            this.rbtBestPerf.Name = "rbtBestPerf";
            this.rbtBestPerf.Size = new System.Drawing.Size(154, 17);
            this.rbtBestPerf.TabIndex = 27;
            this.rbtBestPerf.TabStop = true;
            this.rbtBestPerf.Text = "Adjust for best performance";
            this.rbtBestPerf.UseVisualStyleBackColor = true;
            this.rbtBestPerf.Click += new System.EventHandler(this.rbtBestPerf_Click);

            // 
            // grpChart
            // 
            this.grpChart.Controls.Add(this.rbtChartQuick);
            this.grpChart.Controls.Add(this.rbtChartDetails);
            this.grpChart.Location = new System.Drawing.Point(10, 117);
            this.grpChart.Name = "grpChart";
            this.grpChart.Size = new System.Drawing.Size(566, 72);
            this.grpChart.TabIndex = 67;
            this.grpChart.TabStop = false;
            this.grpChart.Text = "[ IntraDay Chart (Ctrl+A) ]";

            // 
            // rbtChartQuick
            // 
            this.rbtChartQuick.AutoSize = true;
            this.rbtChartQuick.Checked = true;
            this.rbtChartQuick.Location = new System.Drawing.Point(200, 35);
            this.rbtChartQuick.Name = "rbtChartQuick";
            this.rbtChartQuick.Size = new System.Drawing.Size(122, 17);
            this.rbtChartQuick.TabIndex = 27;
            this.rbtChartQuick.TabStop = true;
            this.rbtChartQuick.Text = "Quick Intraday Chart";
            this.rbtChartQuick.UseVisualStyleBackColor = true;
            this.rbtChartQuick.Click += new System.EventHandler(this.rbtChartQuick_Click);

            // 
            // rbtChartDetails
            // 
            this.rbtChartDetails.AutoSize = true;
            this.rbtChartDetails.Location = new System.Drawing.Point(15, 35);
            this.rbtChartDetails.Name = "rbtChartDetails";
            this.rbtChartDetails.Size = new System.Drawing.Size(133, 17);
            this.rbtChartDetails.TabIndex = 27;
            this.rbtChartDetails.TabStop = true;
            this.rbtChartDetails.Text = "Detailed Intraday Chart";
            this.rbtChartDetails.UseVisualStyleBackColor = true;
            this.rbtChartDetails.Click += new System.EventHandler(this.rbtChartDetails_Click);

            // 
            // grpSmartOptions
            // 
            this.grpSmartOptions.Controls.Add(this.chkSmartSearch);
            this.grpSmartOptions.Controls.Add(this.chkSmartSearchSymbol);
            this.grpSmartOptions.Controls.Add(this.chkStopAutoSuggestionForClientSearch);
            this.grpSmartOptions.Location = new System.Drawing.Point(2, 78);
            this.grpSmartOptions.Name = "grpSmartOptions";
            this.grpSmartOptions.Size = new System.Drawing.Size(566, 40);
            this.grpSmartOptions.TabIndex = 68;
            this.grpSmartOptions.TabStop = false;
            this.grpSmartOptions.Text = "Change will applied on next login";

            // 
            // chkSmartSearch
            // 
            this.chkSmartSearch.AutoSize = true;
            this.chkSmartSearch.Location = new System.Drawing.Point(10, 18);
            this.chkSmartSearch.Name = "chkSmartSearch";
            this.chkSmartSearch.Size = new System.Drawing.Size(126, 17);
            this.chkSmartSearch.TabIndex = 1;
            this.chkSmartSearch.Text = "Enable Smart Search";
            this.chkSmartSearch.UseVisualStyleBackColor = true;
            this.chkSmartSearch.CheckedChanged += new System.EventHandler(this.chkSmartSearch_CheckedChanged);

            // 
            // chkSmartSearchSymbol
            // 
            this.chkSmartSearchSymbol.AutoSize = true;
            this.chkSmartSearchSymbol.Location = new System.Drawing.Point(140, 18);
            this.chkSmartSearchSymbol.Name = "chkSmartSearchSymbol";
            this.chkSmartSearchSymbol.Size = new System.Drawing.Size(126, 17);
            this.chkSmartSearchSymbol.TabIndex = 1;
            this.chkSmartSearchSymbol.Text = "Smart Search without Company name";
            this.chkSmartSearchSymbol.UseVisualStyleBackColor = true;

            // 
            // chkStopAutoSuggestionForClientSearch
            // 
            this.chkStopAutoSuggestionForClientSearch.AutoSize = true;
            this.chkStopAutoSuggestionForClientSearch.Location = new System.Drawing.Point(345, 18);
            this.chkStopAutoSuggestionForClientSearch.Name = "chkStopAutoSuggestionForClientSearch";
            this.chkStopAutoSuggestionForClientSearch.Size = new System.Drawing.Size(213, 17);
            this.chkStopAutoSuggestionForClientSearch.TabIndex = 2;
            this.chkStopAutoSuggestionForClientSearch.Text = "Stop Auto Suggestion For Client Search";
            this.chkStopAutoSuggestionForClientSearch.UseVisualStyleBackColor = true;

            // 
            // chkKeepOpenMySqlConnection
            // 
            this.chkKeepOpenMySqlConnection.AutoSize = true;
            this.chkKeepOpenMySqlConnection.Location = new System.Drawing.Point(10, 120);
            this.chkKeepOpenMySqlConnection.Name = "chkKeepOpenMySqlConnection";
            this.chkKeepOpenMySqlConnection.Size = new System.Drawing.Size(190, 17);
            this.chkKeepOpenMySqlConnection.TabIndex = 1;
            this.chkKeepOpenMySqlConnection.Text = "Non Persistent MySQL Connection";
            this.chkKeepOpenMySqlConnection.UseVisualStyleBackColor = true;

            // 
            // pnlPreferenceFooter
            // 
            this.pnlPreferenceFooter.Controls.Add(this.panel1);
            this.pnlPreferenceFooter.Controls.Add(this.btnOK);
            this.pnlPreferenceFooter.Controls.Add(this.btnCancel);
            this.pnlPreferenceFooter.Controls.Add(this.btnApply);
            this.pnlPreferenceFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPreferenceFooter.Location = new System.Drawing.Point(0, 400);
            this.pnlPreferenceFooter.Name = "pnlPreferenceFooter";
            this.pnlPreferenceFooter.Size = new System.Drawing.Size(591, 45);
            this.pnlPreferenceFooter.TabIndex = 2;

            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.panel1.Location = new System.Drawing.Point(-11, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 2);
            this.panel1.TabIndex = 36;

            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(420, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 33;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(501, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(500, 14);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 35;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Visible = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);

            // 
            // pnlWorkSpace
            // 
            this.pnlWorkSpace.Controls.Add(this.btnRestoreDefaults_WorkSpace);
            this.pnlWorkSpace.Controls.Add(this.pnlWorkSpaceColProfile);
            this.pnlWorkSpace.Controls.Add(this.pnlWorkSpaceStn);
            this.pnlWorkSpace.Location = new System.Drawing.Point(0, 1000);
            this.pnlWorkSpace.Name = "pnlWorkSpace";
            this.pnlWorkSpace.Size = new System.Drawing.Size(584, 372);
            this.pnlWorkSpace.TabIndex = 75;

            // 
            // btnRestoreDefaults_WorkSpace
            // 
            this.btnRestoreDefaults_WorkSpace.Location = new System.Drawing.Point(465, 341);
            this.btnRestoreDefaults_WorkSpace.Name = "btnRestoreDefaults_WorkSpace";
            this.btnRestoreDefaults_WorkSpace.Size = new System.Drawing.Size(109, 23);
            this.btnRestoreDefaults_WorkSpace.TabIndex = 7;
            this.btnRestoreDefaults_WorkSpace.Text = "&Restore Defaults";
            this.btnRestoreDefaults_WorkSpace.UseVisualStyleBackColor = true;
            this.btnRestoreDefaults_WorkSpace.Click += new System.EventHandler(this.btnRestoreDefaults_WorkSpace_Click);

            // 
            // pnlWorkSpaceColProfile
            // 
            this.pnlWorkSpaceColProfile.Controls.Add(this.grpWorkSpaceColProfile);
            this.pnlWorkSpaceColProfile.Location = new System.Drawing.Point(3, 1000);
            this.pnlWorkSpaceColProfile.Name = "pnlWorkSpaceColProfile";
            this.pnlWorkSpaceColProfile.Size = new System.Drawing.Size(579, 182);
            this.pnlWorkSpaceColProfile.TabIndex = 1;

            // 
            // grpWorkSpaceColProfile
            // 
            this.grpWorkSpaceColProfile.Controls.Add(this.lblOpensAll);
            this.grpWorkSpaceColProfile.Controls.Add(this.rdbLastUsed);
            this.grpWorkSpaceColProfile.Controls.Add(this.rdbAllColumns);
            this.grpWorkSpaceColProfile.Controls.Add(this.rdbDefaultProfile);
            this.grpWorkSpaceColProfile.Location = new System.Drawing.Point(10, 25);
            this.grpWorkSpaceColProfile.Name = "grpWorkSpaceColProfile";
            this.grpWorkSpaceColProfile.Size = new System.Drawing.Size(566, 42);
            this.grpWorkSpaceColProfile.TabIndex = 7;
            this.grpWorkSpaceColProfile.TabStop = false;

            // 
            // lblOpensAll
            // 
            this.lblOpensAll.AutoSize = true;
            this.lblOpensAll.Location = new System.Drawing.Point(6, 16);
            this.lblOpensAll.Name = "lblOpensAll";
            this.lblOpensAll.Size = new System.Drawing.Size(106, 13);
            this.lblOpensAll.TabIndex = 2;
            this.lblOpensAll.Text = "Open All Views with..";

            // 
            // rdbLastUsed
            // 
            this.rdbLastUsed.AutoSize = true;
            this.rdbLastUsed.Location = new System.Drawing.Point(360, 14);
            this.rdbLastUsed.Name = "rdbLastUsed";
            this.rdbLastUsed.Size = new System.Drawing.Size(73, 17);
            this.rdbLastUsed.TabIndex = 5;
            this.rdbLastUsed.Text = "Last &Used";
            this.rdbLastUsed.UseVisualStyleBackColor = true;

            // 
            // rdbAllColumns
            // 
            this.rdbAllColumns.AutoSize = true;
            this.rdbAllColumns.Location = new System.Drawing.Point(138, 14);
            this.rdbAllColumns.Name = "rdbAllColumns";
            this.rdbAllColumns.Size = new System.Drawing.Size(79, 17);
            this.rdbAllColumns.TabIndex = 3;
            this.rdbAllColumns.Text = "&All Columns";
            this.rdbAllColumns.UseVisualStyleBackColor = true;

            // 
            // rdbDefaultProfile
            // 
            this.rdbDefaultProfile.AutoSize = true;
            this.rdbDefaultProfile.Checked = true;
            this.rdbDefaultProfile.Location = new System.Drawing.Point(243, 14);
            this.rdbDefaultProfile.Name = "rdbDefaultProfile";
            this.rdbDefaultProfile.Size = new System.Drawing.Size(91, 17);
            this.rdbDefaultProfile.TabIndex = 4;
            this.rdbDefaultProfile.TabStop = true;
            this.rdbDefaultProfile.Text = "&Default Profile";
            this.rdbDefaultProfile.UseVisualStyleBackColor = true;

            // 
            // pnlWorkSpaceStn
            // 
            this.pnlWorkSpaceStn.Controls.Add(this.grpWorkSpaceStn);
            this.pnlWorkSpaceStn.Location = new System.Drawing.Point(0, 0);
            this.pnlWorkSpaceStn.Name = "pnlWorkSpaceStn";
            this.pnlWorkSpaceStn.Size = new System.Drawing.Size(578, 246);
            this.pnlWorkSpaceStn.TabIndex = 0;

            // 
            // grpWorkSpaceStn
            // 
            this.grpWorkSpaceStn.Controls.Add(this.lblDefaultWorkspace);
            this.grpWorkSpaceStn.Controls.Add(this.txtMinutes);
            this.grpWorkSpaceStn.Controls.Add(this.chkAutoLockWorkstation);
            this.grpWorkSpaceStn.Controls.Add(this.chkShowDateTime);
            this.grpWorkSpaceStn.Controls.Add(this.cboDPRPriceFreeze);
            this.grpWorkSpaceStn.Controls.Add(this.lblMinutes);
            this.grpWorkSpaceStn.Controls.Add(this.btnBrowse_WorkSpace);
            this.grpWorkSpaceStn.Controls.Add(this.lblDPRPriceFreeze);
            this.grpWorkSpaceStn.Controls.Add(this.lblLockWorkStation);
            this.grpWorkSpaceStn.Controls.Add(this.chkToSavePrevBulkOrder);
            this.grpWorkSpaceStn.Controls.Add(this.txtDefaultWorkspace);
            this.grpWorkSpaceStn.Controls.Add(this.chkTimeWithSeconds);
            this.grpWorkSpaceStn.Controls.Add(this.chkEnableScroll);
            this.grpWorkSpaceStn.Controls.Add(this.chkEnableIconAndText);
            this.grpWorkSpaceStn.Controls.Add(this.chkReloadPreviousWorkSpace);
            this.grpWorkSpaceStn.Controls.Add(this.chkSyncServerTime);
            this.grpWorkSpaceStn.Controls.Add(this.chkSaveWorkSpacePortfolioinServer);
            this.grpWorkSpaceStn.Controls.Add(this.chkSaveServerSideAllPortfolioOfWorkSpace);
            this.grpWorkSpaceStn.Controls.Add(this.chkShowAppRevisionNo);
            this.grpWorkSpaceStn.Location = new System.Drawing.Point(10, 25);
            this.grpWorkSpaceStn.Name = "grpWorkSpaceStn";
            this.grpWorkSpaceStn.Size = new System.Drawing.Size(566, 170);
            this.grpWorkSpaceStn.TabIndex = 14;
            this.grpWorkSpaceStn.TabStop = false;
            //
            // chkShowAppRevisionNo
            //
            this.chkShowAppRevisionNo.AutoSize = true;
            this.chkShowAppRevisionNo.Location = new System.Drawing.Point(9, 146);
            this.chkShowAppRevisionNo.Name = "chkShowAppRevisionNo";
            this.chkShowAppRevisionNo.Size = new System.Drawing.Size(137, 17);
            this.chkShowAppRevisionNo.TabIndex = 4;
            this.chkShowAppRevisionNo.Text = "Show Application Revision Number";
            this.chkShowAppRevisionNo.UseVisualStyleBackColor = true;
            this.chkShowAppRevisionNo.ForeColor = System.Drawing.Color.Blue;

            // 
            // lblDefaultWorkspace
            // 
            this.lblDefaultWorkspace.AutoSize = true;
            this.lblDefaultWorkspace.Location = new System.Drawing.Point(185, 16);
            this.lblDefaultWorkspace.Name = "lblDefaultWorkspace";
            this.lblDefaultWorkspace.Size = new System.Drawing.Size(134, 13);
            this.lblDefaultWorkspace.TabIndex = 1;
            this.lblDefaultWorkspace.Text = "Default &WorkSpace :";

            // 
            // txtMinutes
            // 
            this.txtMinutes.Enabled = false;
            this.txtMinutes.Location = new System.Drawing.Point(250, 68);
            this.txtMinutes.MaxLength = 2;
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.Size = new System.Drawing.Size(37, 20);
            this.txtMinutes.TabIndex = 6;
            this.txtMinutes.Text = "1";
            this.txtMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMinutes.Leave += new System.EventHandler(this.txtMinutes_Leave);

            // 
            // chkReloadPreviousWorkSpace
            // 
            this.chkReloadPreviousWorkSpace.AutoSize = true;
            this.chkReloadPreviousWorkSpace.Location = new System.Drawing.Point(9, 14);
            this.chkReloadPreviousWorkSpace.Name = "chkReloadPreviousWorkSpace";
            this.chkReloadPreviousWorkSpace.Size = new System.Drawing.Size(137, 17);
            this.chkReloadPreviousWorkSpace.TabIndex = 4;
            this.chkReloadPreviousWorkSpace.Text = "Reload Previous WorkSpace";
            this.chkReloadPreviousWorkSpace.UseVisualStyleBackColor = true;
            this.chkReloadPreviousWorkSpace.ForeColor = System.Drawing.Color.Blue;
            this.chkReloadPreviousWorkSpace.CheckedChanged += new System.EventHandler(this.chkReloadPreviousWorkSpace_CheckedChanged);
            
            // 
            // chkAutoLockWorkstation
            // 
            this.chkAutoLockWorkstation.AutoSize = true;
            this.chkAutoLockWorkstation.Location = new System.Drawing.Point(9, 70);
            this.chkAutoLockWorkstation.Name = "chkAutoLockWorkstation";
            this.chkAutoLockWorkstation.Size = new System.Drawing.Size(137, 17);
            this.chkAutoLockWorkstation.TabIndex = 4;
            this.chkAutoLockWorkstation.Text = "Auto &Lock WorkStation";
            this.chkAutoLockWorkstation.UseVisualStyleBackColor = true;
            this.chkAutoLockWorkstation.CheckedChanged += new System.EventHandler(this.chkAutoLockWorkstation_CheckedChanged);
            this.chkAutoLockWorkstation.Click += new System.EventHandler(this.chkAutoLockWorkstation_Click);

            // 
            // chkShowDateTime
            // 
            this.chkShowDateTime.AutoSize = true;
            this.chkShowDateTime.Location = new System.Drawing.Point(452, 15);
            this.chkShowDateTime.Name = "chkShowDateTime";
            this.chkShowDateTime.Size = new System.Drawing.Size(113, 17);
            this.chkShowDateTime.TabIndex = 9;
            this.chkShowDateTime.Text = "&Show Date / Time";
            this.chkShowDateTime.UseVisualStyleBackColor = true;
            this.chkShowDateTime.CheckedChanged += new System.EventHandler(this.chkShowDateTime_CheckedChanged);

            // 
            // cboDPRPriceFreeze
            // 
            this.cboDPRPriceFreeze.Enabled = false;
            this.cboDPRPriceFreeze.FormattingEnabled = true;
            this.cboDPRPriceFreeze.Location = new System.Drawing.Point(472, 92);
            this.cboDPRPriceFreeze.Name = "cboDPRPriceFreeze";
            this.cboDPRPriceFreeze.Size = new System.Drawing.Size(57, 21);
            this.cboDPRPriceFreeze.TabIndex = 12;

            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Enabled = false;
            this.lblMinutes.Location = new System.Drawing.Point(293, 71);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(43, 13);
            this.lblMinutes.TabIndex = 7;
            this.lblMinutes.Text = "minutes";

            // 
            // btnBrowse_WorkSpace
            // 
            this.btnBrowse_WorkSpace.Location = new System.Drawing.Point(387, 11);
            this.btnBrowse_WorkSpace.Name = "btnBrowse_WorkSpace";
            this.btnBrowse_WorkSpace.Size = new System.Drawing.Size(62, 23);
            this.btnBrowse_WorkSpace.TabIndex = 3;
            this.btnBrowse_WorkSpace.Text = "&Browse ...";
            this.btnBrowse_WorkSpace.UseVisualStyleBackColor = true;
            this.btnBrowse_WorkSpace.Enabled = false;
            this.btnBrowse_WorkSpace.Click += new System.EventHandler(this.btnBrowse_WorkSpace_Click);
            // 
            // lblDPRPriceFreeze
            // 
            this.lblDPRPriceFreeze.AutoSize = true;
            this.lblDPRPriceFreeze.Location = new System.Drawing.Point(374, 96);
            this.lblDPRPriceFreeze.Name = "lblDPRPriceFreeze";
            this.lblDPRPriceFreeze.Size = new System.Drawing.Size(92, 13);
            this.lblDPRPriceFreeze.TabIndex = 11;
            this.lblDPRPriceFreeze.Text = "DPR Price &Freeze";

            // 
            // lblLockWorkStation
            // 
            this.lblLockWorkStation.AutoSize = true;
            this.lblLockWorkStation.Enabled = false;
            this.lblLockWorkStation.Location = new System.Drawing.Point(149, 71);
            this.lblLockWorkStation.Name = "lblLockWorkStation";
            this.lblLockWorkStation.Size = new System.Drawing.Size(93, 13);
            this.lblLockWorkStation.TabIndex = 5;
            this.lblLockWorkStation.Text = "Loc&k WorkStation";

            // 
            // chkToSavePrevBulkOrder
            // 
            this.chkToSavePrevBulkOrder.AutoSize = true;
            this.chkToSavePrevBulkOrder.Location = new System.Drawing.Point(9, 94);
            this.chkToSavePrevBulkOrder.Name = "chkToSavePrevBulkOrder";
            this.chkToSavePrevBulkOrder.Size = new System.Drawing.Size(199, 17);
            this.chkToSavePrevBulkOrder.TabIndex = 8;
            this.chkToSavePrevBulkOrder.Text = "Ask to Save &Prev File For Bulk Order";
            this.chkToSavePrevBulkOrder.UseVisualStyleBackColor = true;

            // 
            // txtDefaultWorkspace
            // 
            this.txtDefaultWorkspace.Location = new System.Drawing.Point(295, 13);
            this.txtDefaultWorkspace.Name = "txtDefaultWorkspace";
            this.txtDefaultWorkspace.Size = new System.Drawing.Size(90, 20);
            this.txtDefaultWorkspace.Enabled = false;
            this.txtDefaultWorkspace.TabIndex = 2;

            // 
            // chkTimeWithSeconds
            // 
            this.chkTimeWithSeconds.AutoSize = true;
            this.chkTimeWithSeconds.Enabled = false;
            this.chkTimeWithSeconds.Location = new System.Drawing.Point(452, 40);
            this.chkTimeWithSeconds.Name = "chkTimeWithSeconds";
            this.chkTimeWithSeconds.Size = new System.Drawing.Size(114, 17);
            this.chkTimeWithSeconds.TabIndex = 10;
            this.chkTimeWithSeconds.Text = "&Time with seconds";
            this.chkTimeWithSeconds.UseVisualStyleBackColor = true;

            // 
            // chkEnableScroll
            // 
            this.chkEnableScroll.AutoSize = true;
            this.chkEnableScroll.Location = new System.Drawing.Point(9, 120);
            this.chkEnableScroll.Name = "chkEnableScroll";
            this.chkEnableScroll.Size = new System.Drawing.Size(291, 17);
            this.chkEnableScroll.TabIndex = 11;
            this.chkEnableScroll.Text = "Enable/Disable Scroll [Change will applied on next login]";
            this.chkEnableScroll.UseVisualStyleBackColor = true;

            // 
            // chkEnableIconAndText
            // 
            this.chkEnableIconAndText.AutoSize = true;
            this.chkEnableIconAndText.ForeColor = System.Drawing.Color.Blue;
            this.chkEnableIconAndText.Location = new System.Drawing.Point(380, 120);
            this.chkEnableIconAndText.Name = "chkEnableIconAndText";
            this.chkEnableIconAndText.Size = new System.Drawing.Size(151, 17);
            this.chkEnableIconAndText.TabIndex = 11;
            this.chkEnableIconAndText.Text = "Ribbon Style Gallery Menu";
            this.chkEnableIconAndText.UseVisualStyleBackColor = true;


            // 
            // chkSyncServerTime
            // 
            this.chkSyncServerTime.AutoSize = true;
            this.chkSyncServerTime.ForeColor = System.Drawing.Color.Blue;
            this.chkSyncServerTime.Location = new System.Drawing.Point(380, 70);
            this.chkSyncServerTime.Name = "chkSyncServerTime";
            this.chkSyncServerTime.Size = new System.Drawing.Size(151, 17);
            this.chkSyncServerTime.TabIndex = 11;
            this.chkSyncServerTime.Text = "Sync Server Time";
            this.chkSyncServerTime.UseVisualStyleBackColor = true;

            // 
            // chkSaveWorkSpacePortfolioinServer
            // 
            this.chkSaveWorkSpacePortfolioinServer.AutoSize = true;
            this.chkSaveWorkSpacePortfolioinServer.ForeColor = System.Drawing.Color.Chocolate;
            this.chkSaveWorkSpacePortfolioinServer.Location = new System.Drawing.Point(9, 40);
            this.chkSaveWorkSpacePortfolioinServer.Name = "chkSaveWorkSpacePortfolioinServer";
            this.chkSaveWorkSpacePortfolioinServer.Size = new System.Drawing.Size(151, 17);
            this.chkSaveWorkSpacePortfolioinServer.TabIndex = 11;
            this.chkSaveWorkSpacePortfolioinServer.Text = "Server Side WorkSpace";
            this.chkSaveWorkSpacePortfolioinServer.UseVisualStyleBackColor = true;
            this.chkSaveWorkSpacePortfolioinServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSaveWorkSpacePortfolioinServer.Click += new System.EventHandler(this.chkSaveWorkSpacePortfolioinServer_Click);

            // chkSaveServerSideAllPortfolioOfWorkSpace
            // 
            this.chkSaveServerSideAllPortfolioOfWorkSpace.AutoSize = true;
            this.chkSaveServerSideAllPortfolioOfWorkSpace.ForeColor = System.Drawing.Color.Chocolate;
            this.chkSaveServerSideAllPortfolioOfWorkSpace.Location = new System.Drawing.Point(155, 40);
            this.chkSaveServerSideAllPortfolioOfWorkSpace.Name = "chkSaveServerSideAllPortfolioOfWorkSpace";
            this.chkSaveServerSideAllPortfolioOfWorkSpace.Size = new System.Drawing.Size(151, 17);
            this.chkSaveServerSideAllPortfolioOfWorkSpace.TabIndex = 11;
            this.chkSaveServerSideAllPortfolioOfWorkSpace.Text = "Server Side all Portfolio of WorkSpace";
            this.chkSaveServerSideAllPortfolioOfWorkSpace.UseVisualStyleBackColor = true;
            this.chkSaveServerSideAllPortfolioOfWorkSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // pnlOrder
            // 
            this.pnlOrder.Controls.Add(this.pnlOrderConfMsg);
            this.pnlOrder.Controls.Add(this.chkParticipant);
            this.pnlOrder.Controls.Add(this.lblMarketSegment);
            this.pnlOrder.Controls.Add(this.cboMarketSegment);
            this.pnlOrder.Controls.Add(this.btnApply_Order);
            this.pnlOrder.Controls.Add(this.btnRestoreDefaults_Order);
            this.pnlOrder.Controls.Add(this.pnlOrderClientSBrk);
            this.pnlOrder.Controls.Add(this.pnlOrderAlerts);
            this.pnlOrder.Controls.Add(this.chkInMemoryOrderForm);
            this.pnlOrder.Location = new System.Drawing.Point(1000, 1000);
            this.pnlOrder.Name = "pnlOrder";
            this.pnlOrder.Size = new System.Drawing.Size(591, 376);
            this.pnlOrder.TabIndex = 73;

            // 
            // pnlOrderConfMsg
            // 
            this.pnlOrderConfMsg.Controls.Add(this.grpMTMClosed);
            this.pnlOrderConfMsg.Controls.Add(this.grpOrderConfMsg);
            this.pnlOrderConfMsg.Location = new System.Drawing.Point(0, 1000);
            this.pnlOrderConfMsg.Name = "pnlOrderConfMsg";
            this.pnlOrderConfMsg.Size = new System.Drawing.Size(584, 260);
            this.pnlOrderConfMsg.TabIndex = 33;

            // 
            // grpMTMClosed
            // 
            this.grpMTMClosed.Controls.Add(this.chkAutoCloseOrderForm);
            this.grpMTMClosed.Controls.Add(this.chkDisplayOREMessage);
            this.grpMTMClosed.Controls.Add(this.chkMarketToLimitMsg);
            this.grpMTMClosed.Controls.Add(this.grpSpecialPermissions);
            this.grpMTMClosed.Controls.Add(this.chkAllowSpecialPermission);
            this.grpMTMClosed.Location = new System.Drawing.Point(5, 135);
            this.grpMTMClosed.Name = "grpMTMClosed";
            this.grpMTMClosed.Size = new System.Drawing.Size(580, 125);
            this.grpMTMClosed.TabIndex = 0;
            this.grpMTMClosed.TabStop = false;
            this.grpMTMClosed.Text = "All Market Segment";

            // 
            // chkAutoCloseOrderForm
            // 
            this.chkAutoCloseOrderForm.AutoSize = true;
            this.chkAutoCloseOrderForm.Location = new System.Drawing.Point(10, 18);
            this.chkAutoCloseOrderForm.Name = "chkAutoCloseOrderForm";
            this.chkAutoCloseOrderForm.Size = new System.Drawing.Size(159, 17);
            this.chkAutoCloseOrderForm.TabIndex = 100;
            this.chkAutoCloseOrderForm.Text = "Close Order Form On Submit";
            this.chkAutoCloseOrderForm.UseVisualStyleBackColor = true;
            //
            // chkDisplayOREMessage
            //
            this.chkDisplayOREMessage.AutoSize = true;
            this.chkDisplayOREMessage.Location = new System.Drawing.Point(190, 18);
            this.chkDisplayOREMessage.Name = "chkDisplayOREMessage";
            this.chkDisplayOREMessage.Size = new System.Drawing.Size(181, 17);
            this.chkDisplayOREMessage.TabIndex = 100;
            this.chkDisplayOREMessage.Text = "Display ORE Accepted Message";
            this.chkDisplayOREMessage.UseVisualStyleBackColor = true;

            // 
            // chkMarketToLimitMsg
            // 
            this.chkMarketToLimitMsg.AutoSize = true;
            this.chkMarketToLimitMsg.Location = new System.Drawing.Point(380, 18);
            this.chkMarketToLimitMsg.Name = "chkMarketToLimitMsg";
            this.chkMarketToLimitMsg.Size = new System.Drawing.Size(182, 17);
            this.chkMarketToLimitMsg.TabIndex = 100;
            this.chkMarketToLimitMsg.Text = "Display Market To Limit Message";
            this.chkMarketToLimitMsg.UseVisualStyleBackColor = true;

            // 
            // chkAllowSpecialPermission
            // 
            this.chkAllowSpecialPermission.AutoSize = true;
            this.chkAllowSpecialPermission.Checked = true;
            this.chkAllowSpecialPermission.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllowSpecialPermission.Location = new System.Drawing.Point(10, 48);
            this.chkAllowSpecialPermission.Name = "chkAllowSpecialPermission";
            this.chkAllowSpecialPermission.Size = new System.Drawing.Size(51, 17);
            this.chkAllowSpecialPermission.TabIndex = 4;
            this.chkAllowSpecialPermission.Text = "Application Notification on Order && Trade Confirmation";
            this.chkAllowSpecialPermission.UseVisualStyleBackColor = true;
            this.chkAllowSpecialPermission.ForeColor = System.Drawing.Color.Blue;
            this.chkAllowSpecialPermission.Click += new System.EventHandler(this.chkAllowSpecialPermission_Click);

            // 
            // grpSpecialPermissions
            // 
            this.grpSpecialPermissions.Controls.Add(this.lblSpecialOrderEvent);
            this.grpSpecialPermissions.Controls.Add(this.cboSpecialEvent);
            this.grpSpecialPermissions.Controls.Add(this.lblClientGroupName);
            this.grpSpecialPermissions.Controls.Add(this.cboClientGroupName);
            this.grpSpecialPermissions.Controls.Add(this.lblOrderPlacedBy);
            this.grpSpecialPermissions.Controls.Add(this.cboOrderPalcedBy);
            this.grpSpecialPermissions.Controls.Add(this.chkSpecialBeep);
            this.grpSpecialPermissions.Controls.Add(this.chkSpecialAutoClosePopUp);
            this.grpSpecialPermissions.Controls.Add(this.chkSpecialNotification);
            this.grpSpecialPermissions.Location = new System.Drawing.Point(4, 61);
            this.grpSpecialPermissions.Name = "grpSpecialPermissions";
            this.grpSpecialPermissions.Size = new System.Drawing.Size(572, 60);
            this.grpSpecialPermissions.TabIndex = 0;
            this.grpSpecialPermissions.TabStop = false;
            if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
            {
                grpSpecialPermissions.Enabled = false;
            }
            // 
            // lblSpecialOrderEvent
            // 
            this.lblSpecialOrderEvent.AutoSize = true;
            this.lblSpecialOrderEvent.Location = new System.Drawing.Point(2, 15);
            this.lblSpecialOrderEvent.Name = "lblSpecialOrderEvent";
            this.lblSpecialOrderEvent.Size = new System.Drawing.Size(64, 13);
            this.lblSpecialOrderEvent.TabIndex = 99;
            this.lblSpecialOrderEvent.Text = "Notification Event :";

            // 
            // cboSpecialEvent
            // 
            this.cboSpecialEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpecialEvent.DropDownWidth = 70;
            this.cboSpecialEvent.FormattingEnabled = true;
            this.cboSpecialEvent.Items.AddRange(new object[] {
            "Order Accepted",
            "Trade Confirmation"});
            this.cboSpecialEvent.Location = new System.Drawing.Point(100, 12);
            this.cboSpecialEvent.Name = "cboSpecialEvent";
            this.cboSpecialEvent.Size = new System.Drawing.Size(115, 21);
            this.cboSpecialEvent.SelectedIndex = 0;
            this.cboSpecialEvent.SelectedIndexChanged += new System.EventHandler(this.cboSpecialEvent_SelectedIndexChanged);

            // 
            // lblClientGroupName
            // 
            this.lblClientGroupName.AutoSize = true;
            this.lblClientGroupName.Location = new System.Drawing.Point(215, 15);
            this.lblClientGroupName.Name = "lblClientGroupName";
            this.lblClientGroupName.Size = new System.Drawing.Size(64, 13);
            this.lblClientGroupName.TabIndex = 99;
            this.lblClientGroupName.Text = "Client Group :";

            // 
            // cboClientGroupName
            // 
            this.cboClientGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClientGroupName.DropDownWidth = 70;
            this.cboClientGroupName.FormattingEnabled = true;
            this.cboClientGroupName.Location = new System.Drawing.Point(288, 12);
            this.cboClientGroupName.Name = "cboClientGroupName";
            this.cboClientGroupName.Size = new System.Drawing.Size(100, 21);
            this.cboClientGroupName.TabIndex = 999;
            this.cboClientGroupName.SelectedIndexChanged += new System.EventHandler(this.cboClientGroupName_SelectedIndexChanged);

            // 
            // lblOrderPlacedBy
            // 
            this.lblOrderPlacedBy.AutoSize = true;
            this.lblOrderPlacedBy.Location = new System.Drawing.Point(388, 15);
            this.lblOrderPlacedBy.Name = "lblOrderPlacedBy";
            this.lblOrderPlacedBy.Size = new System.Drawing.Size(64, 13);
            this.lblOrderPlacedBy.TabIndex = 99;
            this.lblOrderPlacedBy.Text = "Order Placed By :";

            // 
            // cboOrderPalcedBy
            // 
            this.cboOrderPalcedBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderPalcedBy.DropDownWidth = 70;
            this.cboOrderPalcedBy.FormattingEnabled = true;
            this.cboOrderPalcedBy.Items.AddRange(new object[] {
            "Other than me",
            "Myself",
            "Any User"});
            this.cboOrderPalcedBy.Location = new System.Drawing.Point(480, 12);
            this.cboOrderPalcedBy.Name = "cboOrderPalcedBy";
            this.cboOrderPalcedBy.Size = new System.Drawing.Size(90, 21);
            this.cboOrderPalcedBy.TabIndex = 999;

            // 
            // chkSpecialBeep
            // 
            this.chkSpecialBeep.AutoSize = true;
            this.chkSpecialBeep.Checked = true;
            this.chkSpecialBeep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpecialBeep.Location = new System.Drawing.Point(4, 40);
            this.chkSpecialBeep.Name = "chkSpecialBeep";
            this.chkSpecialBeep.Size = new System.Drawing.Size(51, 17);
            this.chkSpecialBeep.TabIndex = 4;
            this.chkSpecialBeep.Text = "Beep";
            this.chkSpecialBeep.UseVisualStyleBackColor = true;
            this.chkSpecialBeep.ForeColor = System.Drawing.Color.Blue;

            // 
            // chkSpecialAutoClosePopUp
            // 
            this.chkSpecialAutoClosePopUp.AutoSize = true;
            this.chkSpecialAutoClosePopUp.Location = new System.Drawing.Point(75, 40);
            this.chkSpecialAutoClosePopUp.Name = "chkSpecialAutoClosePopUp";
            this.chkSpecialAutoClosePopUp.Size = new System.Drawing.Size(154, 17);
            this.chkSpecialAutoClosePopUp.TabIndex = 51;
            this.chkSpecialAutoClosePopUp.Text = "Auto close popup message";
            this.chkSpecialAutoClosePopUp.UseVisualStyleBackColor = true;
            this.chkSpecialAutoClosePopUp.ForeColor = System.Drawing.Color.Blue;
            if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
            {
                this.chkSpecialAutoClosePopUp.Enabled = false;
            }
            // 
            // chkSpecialNotification
            // 
            this.chkSpecialNotification.AutoSize = true;
            this.chkSpecialNotification.Checked = true;
            this.chkSpecialNotification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpecialNotification.Location = new System.Drawing.Point(250, 40);
            this.chkSpecialNotification.Name = "chkSpecialNotification";
            this.chkSpecialNotification.Size = new System.Drawing.Size(102, 17);
            this.chkSpecialNotification.TabIndex = 52;
            this.chkSpecialNotification.Text = "Notification on TaskBar";
            this.chkSpecialNotification.UseVisualStyleBackColor = true;
            this.chkSpecialNotification.ForeColor = System.Drawing.Color.Blue;

            // 
            // grpOrderConfMsg
            // 
            this.grpOrderConfMsg.Controls.Add(this.lblPreValidity);
            this.grpOrderConfMsg.Controls.Add(this.cboPreValidity);
            this.grpOrderConfMsg.Controls.Add(this.lblMargin);
            this.grpOrderConfMsg.Controls.Add(this.lblOrderStatement);
            this.grpOrderConfMsg.Controls.Add(this.chkCtrlCaptionOnSubmit);
            this.grpOrderConfMsg.Controls.Add(this.cboMargin);
            this.grpOrderConfMsg.Controls.Add(this.chkOrderCancellation);
            this.grpOrderConfMsg.Controls.Add(this.chkMarketOrder);
            this.grpOrderConfMsg.Controls.Add(this.chkOrderModification);
            this.grpOrderConfMsg.Controls.Add(this.chkFreshOrder);
            this.grpOrderConfMsg.Controls.Add(this.lblOrdercategory);
            this.grpOrderConfMsg.Controls.Add(this.cboOrdercategory);
            this.grpOrderConfMsg.Controls.Add(this.chkFlashMsgExch);
            this.grpOrderConfMsg.Controls.Add(this.lblOrderEvent);
            this.grpOrderConfMsg.Controls.Add(this.cboOrderEvent);
            this.grpOrderConfMsg.Controls.Add(this.chkMsgBeep);
            this.grpOrderConfMsg.Controls.Add(this.chkFlashMessage);
            this.grpOrderConfMsg.Controls.Add(this.chkMessageBoxShow);
            this.grpOrderConfMsg.Controls.Add(this.chkNotificationMessage);
            this.grpOrderConfMsg.Location = new System.Drawing.Point(5, -2);
            this.grpOrderConfMsg.Name = "grpOrderConfMsg";
            this.grpOrderConfMsg.Size = new System.Drawing.Size(580, 132);
            this.grpOrderConfMsg.TabIndex = 53;
            this.grpOrderConfMsg.TabStop = false;
            this.grpOrderConfMsg.Text = "Market Segment Wise";

            // 
            // lblPreValidity
            // 
            this.lblPreValidity.AutoSize = true;
            this.lblPreValidity.Location = new System.Drawing.Point(2, 21);
            this.lblPreValidity.Name = "lblPreValidity";
            this.lblPreValidity.Size = new System.Drawing.Size(40, 13);
            this.lblPreValidity.TabIndex = 52;
            this.lblPreValidity.Text = "Validity";

            // 
            // cboPreValidity
            // 
            this.cboPreValidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPreValidity.FormattingEnabled = true;
            this.cboPreValidity.Location = new System.Drawing.Point(46, 16);
            this.cboPreValidity.Name = "cboPreValidity";
            this.cboPreValidity.Size = new System.Drawing.Size(60, 21);
            this.cboPreValidity.TabIndex = 53;

            // 
            // lblMargin
            // 
            this.lblMargin.AutoSize = true;
            this.lblMargin.Location = new System.Drawing.Point(115, 21);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new System.Drawing.Size(82, 13);
            this.lblMargin.TabIndex = 1;
            this.lblMargin.Text = "Margin/Del&ivery";

            // 
            // lblOrderStatement
            // 
            this.lblOrderStatement.AutoSize = true;
            this.lblOrderStatement.Location = new System.Drawing.Point(5, 42);
            this.lblOrderStatement.Name = "lblOrderStatement";
            this.lblOrderStatement.Size = new System.Drawing.Size(336, 13);
            this.lblOrderStatement.TabIndex = 10;
            this.lblOrderStatement.Text = "Select an option to prompt for a confirmation in the form of a message.";

            // 
            // chkCtrlCaptionOnSubmit
            // 
            this.chkCtrlCaptionOnSubmit.AutoSize = true;
            this.chkCtrlCaptionOnSubmit.Checked = true;
            this.chkCtrlCaptionOnSubmit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCtrlCaptionOnSubmit.Location = new System.Drawing.Point(425, 58);
            this.chkCtrlCaptionOnSubmit.Name = "chkCtrlCaptionOnSubmit";
            this.chkCtrlCaptionOnSubmit.Size = new System.Drawing.Size(153, 17);
            this.chkCtrlCaptionOnSubmit.TabIndex = 51;
            this.chkCtrlCaptionOnSubmit.Text = "Ctrl Caption Re&q on Submit";
            this.chkCtrlCaptionOnSubmit.UseVisualStyleBackColor = true;

            // 
            // cboMargin
            // 
            this.cboMargin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMargin.FormattingEnabled = true;
            this.cboMargin.Location = new System.Drawing.Point(201, 16);
            this.cboMargin.Name = "cboMargin";
            this.cboMargin.Size = new System.Drawing.Size(108, 21);
            this.cboMargin.TabIndex = 2;

            // 
            // chkOrderCancellation
            // 
            this.chkOrderCancellation.AutoSize = true;
            this.chkOrderCancellation.Checked = true;
            this.chkOrderCancellation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderCancellation.Location = new System.Drawing.Point(305, 58);
            this.chkOrderCancellation.Name = "chkOrderCancellation";
            this.chkOrderCancellation.Size = new System.Drawing.Size(113, 17);
            this.chkOrderCancellation.TabIndex = 7;
            this.chkOrderCancellation.Text = "Order &Cancellation";
            this.chkOrderCancellation.UseVisualStyleBackColor = true;

            // 
            // chkMarketOrder
            // 
            this.chkMarketOrder.AutoSize = true;
            this.chkMarketOrder.Checked = true;
            this.chkMarketOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMarketOrder.Location = new System.Drawing.Point(212, 58);
            this.chkMarketOrder.Name = "chkMarketOrder";
            this.chkMarketOrder.Size = new System.Drawing.Size(88, 17);
            this.chkMarketOrder.TabIndex = 6;
            this.chkMarketOrder.Text = "Mark&et Order";
            this.chkMarketOrder.UseVisualStyleBackColor = true;

            // 
            // chkOrderModification
            // 
            this.chkOrderModification.AutoSize = true;
            this.chkOrderModification.Checked = true;
            this.chkOrderModification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOrderModification.Location = new System.Drawing.Point(94, 58);
            this.chkOrderModification.Name = "chkOrderModification";
            this.chkOrderModification.Size = new System.Drawing.Size(112, 17);
            this.chkOrderModification.TabIndex = 5;
            this.chkOrderModification.Text = "&Order Modification";
            this.chkOrderModification.UseVisualStyleBackColor = true;

            // 
            // chkFreshOrder
            // 
            this.chkFreshOrder.AutoSize = true;
            this.chkFreshOrder.Checked = true;
            this.chkFreshOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreshOrder.Location = new System.Drawing.Point(6, 58);
            this.chkFreshOrder.Name = "chkFreshOrder";
            this.chkFreshOrder.Size = new System.Drawing.Size(81, 17);
            this.chkFreshOrder.TabIndex = 4;
            this.chkFreshOrder.Text = "&Fresh Order";
            this.chkFreshOrder.UseVisualStyleBackColor = true;

            // 
            // lblOrdercategory
            // 
            this.lblOrdercategory.AutoSize = true;
            this.lblOrdercategory.Location = new System.Drawing.Point(326, 21);
            this.lblOrdercategory.Name = "lblOrdercategory";
            this.lblOrdercategory.Size = new System.Drawing.Size(78, 13);
            this.lblOrdercategory.TabIndex = 99;
            this.lblOrdercategory.Text = "Order Category";

            // 
            // cboOrdercategory
            // 
            this.cboOrdercategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrdercategory.DropDownWidth = 70;
            this.cboOrdercategory.FormattingEnabled = true;
            this.cboOrdercategory.Location = new System.Drawing.Point(412, 16);
            this.cboOrdercategory.Name = "cboOrdercategory";
            this.cboOrdercategory.Size = new System.Drawing.Size(40, 21);
            this.cboOrdercategory.TabIndex = 999;

            // 
            // chkFlashMsgExch
            // 
            this.chkFlashMsgExch.AutoSize = true;
            this.chkFlashMsgExch.Checked = true;
            this.chkFlashMsgExch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFlashMsgExch.Location = new System.Drawing.Point(60, 112);
            this.chkFlashMsgExch.Name = "chkFlashMsgExch";
            this.chkFlashMsgExch.Size = new System.Drawing.Size(116, 17);
            this.chkFlashMsgExch.TabIndex = 51;
            this.chkFlashMsgExch.Text = "Flash Message Bar";
            this.chkFlashMsgExch.UseVisualStyleBackColor = true;
            this.chkFlashMsgExch.Click += new System.EventHandler(this.chkMsgBeep_Click);

            // 
            // lblOrderEvent
            // 
            this.lblOrderEvent.AutoSize = true;
            this.lblOrderEvent.Location = new System.Drawing.Point(6, 86);
            this.lblOrderEvent.Name = "lblOrderEvent";
            this.lblOrderEvent.Size = new System.Drawing.Size(64, 13);
            this.lblOrderEvent.TabIndex = 99;
            this.lblOrderEvent.Text = "Order Event";

            // 
            // cboOrderEvent
            // 
            this.cboOrderEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderEvent.DropDownWidth = 70;
            this.cboOrderEvent.FormattingEnabled = true;
            this.cboOrderEvent.Location = new System.Drawing.Point(80, 83);
            this.cboOrderEvent.Name = "cboOrderEvent";
            this.cboOrderEvent.Size = new System.Drawing.Size(142, 21);
            this.cboOrderEvent.TabIndex = 999;
            this.cboOrderEvent.SelectedIndexChanged += new System.EventHandler(this.cboOrderEvent_SelectedIndexChanged);

            // 
            // chkMsgBeep
            // 
            this.chkMsgBeep.AutoSize = true;
            this.chkMsgBeep.Checked = true;
            this.chkMsgBeep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMsgBeep.Location = new System.Drawing.Point(4, 112);
            this.chkMsgBeep.Name = "chkMsgBeep";
            this.chkMsgBeep.Size = new System.Drawing.Size(51, 17);
            this.chkMsgBeep.TabIndex = 4;
            this.chkMsgBeep.Text = "Beep";
            this.chkMsgBeep.UseVisualStyleBackColor = true;
            this.chkMsgBeep.Click += new System.EventHandler(this.chkMsgBeep_Click);

            // 
            // chkFlashMessage
            // 
            this.chkFlashMessage.AutoSize = true;
            this.chkFlashMessage.Checked = true;
            this.chkFlashMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFlashMessage.Location = new System.Drawing.Point(182, 112);
            this.chkFlashMessage.Name = "chkFlashMessage";
            this.chkFlashMessage.Size = new System.Drawing.Size(154, 17);
            this.chkFlashMessage.TabIndex = 51;
            this.chkFlashMessage.Text = "Auto close popup message";
            this.chkFlashMessage.UseVisualStyleBackColor = true;
            this.chkFlashMessage.Click += new System.EventHandler(this.chkFlashMessage_Click);

            // 
            // chkMessageBoxShow
            // 
            this.chkMessageBoxShow.AutoSize = true;
            this.chkMessageBoxShow.Checked = true;
            this.chkMessageBoxShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMessageBoxShow.Location = new System.Drawing.Point(338, 112);
            this.chkMessageBoxShow.Name = "chkMessageBoxShow";
            this.chkMessageBoxShow.Size = new System.Drawing.Size(102, 17);
            this.chkMessageBoxShow.TabIndex = 52;
            this.chkMessageBoxShow.Text = "Popup message";
            this.chkMessageBoxShow.UseVisualStyleBackColor = true;
            this.chkMessageBoxShow.Click += new System.EventHandler(this.chkMessageBoxShow_Click);

            // 
            // chkNotificationMessage
            // 
            this.chkNotificationMessage.AutoSize = true;
            this.chkNotificationMessage.Checked = true;
            this.chkNotificationMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNotificationMessage.Location = new System.Drawing.Point(441, 112);
            this.chkNotificationMessage.Name = "chkNotificationMessage";
            this.chkNotificationMessage.Size = new System.Drawing.Size(137, 17);
            this.chkNotificationMessage.TabIndex = 52;
            this.chkNotificationMessage.Text = "Notification on TaskBar";
            this.chkNotificationMessage.UseVisualStyleBackColor = true;
            this.chkNotificationMessage.Click += new System.EventHandler(this.chkNotificationMessage_Click);

            // 
            // chkParticipant
            // 
            this.chkParticipant.AutoSize = true;
            this.chkParticipant.Location = new System.Drawing.Point(200, 30);
            this.chkParticipant.Name = "chkParticipant";
            this.chkParticipant.Size = new System.Drawing.Size(135, 17);
            this.chkParticipant.TabIndex = 57;
            this.chkParticipant.Text = "Full / &Partial Participant";
            this.chkParticipant.UseVisualStyleBackColor = true;
            // 
            // chkInMemoryOrderForm
            // 
            this.chkInMemoryOrderForm.AutoSize = true;
            this.chkInMemoryOrderForm.Location = new System.Drawing.Point(340, 30);
            this.chkInMemoryOrderForm.Name = "chkInMemoryOrderForm";
            this.chkInMemoryOrderForm.Size = new System.Drawing.Size(135, 17);
            this.chkInMemoryOrderForm.TabIndex = 57;
            this.chkInMemoryOrderForm.Text = "In-memory order form";
            this.chkInMemoryOrderForm.ForeColor = System.Drawing.Color.Blue;
            this.chkInMemoryOrderForm.UseVisualStyleBackColor = true;
            // 
            // lblMarketSegment
            // 
            this.lblMarketSegment.AutoSize = true;
            this.lblMarketSegment.Location = new System.Drawing.Point(10, 30);
            this.lblMarketSegment.Name = "lblMarketSegment";
            this.lblMarketSegment.Size = new System.Drawing.Size(91, 13);
            this.lblMarketSegment.TabIndex = 0;
            this.lblMarketSegment.Text = "Mar&ket Segment :";

            // 
            // cboMarketSegment
            // 
            this.cboMarketSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketSegment.DropDownWidth = 70;
            this.cboMarketSegment.FormattingEnabled = true;
            this.cboMarketSegment.Location = new System.Drawing.Point(107, 28);
            this.cboMarketSegment.Name = "cboMarketSegment";
            this.cboMarketSegment.Size = new System.Drawing.Size(78, 21);
            this.cboMarketSegment.TabIndex = 1;
            this.cboMarketSegment.SelectedIndexChanged += new System.EventHandler(this.cboMarketSegment_SelectedIndexChanged);

            // 
            // btnApply_Order
            // 
            this.btnApply_Order.Location = new System.Drawing.Point(466, 330);
            this.btnApply_Order.Name = "btnApply_Order";
            this.btnApply_Order.Size = new System.Drawing.Size(104, 23);
            this.btnApply_Order.TabIndex = 30;
            this.btnApply_Order.Text = "&Apply";
            this.btnApply_Order.UseVisualStyleBackColor = true;
            this.btnApply_Order.Click += new System.EventHandler(this.btnApply_Order_Click);
            // 
            // btnRestoreDefaults_Order
            // 
            this.btnRestoreDefaults_Order.Location = new System.Drawing.Point(464, 360);
            this.btnRestoreDefaults_Order.Name = "btnRestoreDefaults_Order";
            this.btnRestoreDefaults_Order.Size = new System.Drawing.Size(104, 23);
            this.btnRestoreDefaults_Order.TabIndex = 29;
            this.btnRestoreDefaults_Order.Text = "Restore &Defaults";
            this.btnRestoreDefaults_Order.UseVisualStyleBackColor = true;
            this.btnRestoreDefaults_Order.Click += new System.EventHandler(this.btnRestoreDefaults_Order_Click);
            // 
            // pnlOrderClientSBrk
            // 
            this.pnlOrderClientSBrk.Controls.Add(this.grpOrderClientSBrk3);
            this.pnlOrderClientSBrk.Controls.Add(this.grpOrderClientSBrk2);
            this.pnlOrderClientSBrk.Controls.Add(this.grpOrderClientSBrk1);
            this.pnlOrderClientSBrk.Controls.Add(this.grpMultiLegOrder);

            this.pnlOrderClientSBrk.Location = new System.Drawing.Point(0, 0);

            this.pnlOrderClientSBrk.Name = "pnlOrderClientSBrk";
            this.pnlOrderClientSBrk.Size = new System.Drawing.Size(588, 330);
            this.pnlOrderClientSBrk.TabIndex = 59;

            // 
            // grpOrderClientSBrk3
            // 
            this.grpOrderClientSBrk3.Controls.Add(this.chkAutoFillLoginIdForPRO);
            this.grpOrderClientSBrk3.Controls.Add(this.chkDefaultCPBrokerselectionAsblank);
            this.grpOrderClientSBrk3.Controls.Add(this.chkRemoveBlankCPBroker);
            this.grpOrderClientSBrk3.Location = new System.Drawing.Point(10, 200);
            this.grpOrderClientSBrk3.Name = "grpOrderClientSBrk3";
            this.grpOrderClientSBrk3.Size = new System.Drawing.Size(566, 51);
            this.grpOrderClientSBrk3.TabIndex = 58;
            this.grpOrderClientSBrk3.TabStop = false;
            this.grpOrderClientSBrk3.Text = "All Exchange";

            // 
            // chkAutoFillLoginIdForPRO
            // 
            this.chkAutoFillLoginIdForPRO.AutoSize = true;
            this.chkAutoFillLoginIdForPRO.Location = new System.Drawing.Point(6, 13);
            this.chkAutoFillLoginIdForPRO.Name = "chkAutoFillLoginIdForPRO";
            this.chkAutoFillLoginIdForPRO.Size = new System.Drawing.Size(254, 17);
            this.chkAutoFillLoginIdForPRO.TabIndex = 26;
            this.chkAutoFillLoginIdForPRO.Text = "Auto Fill Login Id as Client in Order Form for PRO";
            this.chkAutoFillLoginIdForPRO.UseVisualStyleBackColor = true;
            
            // 
            // grpOrderClientSBrk2
            // 
            this.grpOrderClientSBrk2.Controls.Add(this.lblProCli);
            this.grpOrderClientSBrk2.Controls.Add(this.chkPrefixSubBroker);
            this.grpOrderClientSBrk2.Controls.Add(this.lblScripCodePrefix);
            this.grpOrderClientSBrk2.Controls.Add(this.chkLastClient);
            this.grpOrderClientSBrk2.Controls.Add(this.chkNoSkipClient);
            this.grpOrderClientSBrk2.Controls.Add(this.txtSubBrokerID);
            this.grpOrderClientSBrk2.Controls.Add(this.cboProCli);
            this.grpOrderClientSBrk2.Controls.Add(this.chkUserRemarks);
            this.grpOrderClientSBrk2.Controls.Add(this.chkSkipTabfromBox);
            this.grpOrderClientSBrk2.Controls.Add(this.chkDiscQty);
            this.grpOrderClientSBrk2.Controls.Add(this.textBox1);
            this.grpOrderClientSBrk2.Controls.Add(this.txtPrefixScripCode);
            this.grpOrderClientSBrk2.Location = new System.Drawing.Point(10, 83);
            this.grpOrderClientSBrk2.Name = "grpOrderClientSBrk2";
            this.grpOrderClientSBrk2.Size = new System.Drawing.Size(566, 116);
            this.grpOrderClientSBrk2.TabIndex = 58;
            this.grpOrderClientSBrk2.TabStop = false;
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Location = new System.Drawing.Point(6, 16);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(100, 13);
            this.lblProCli.TabIndex = 38;
            this.lblProCli.Text = "PRO/C&LI (Default) :";
            // 
            // chkPrefixSubBroker
            // 
            this.chkPrefixSubBroker.AutoSize = true;
            this.chkPrefixSubBroker.Location = new System.Drawing.Point(350, 45);
            this.chkPrefixSubBroker.Name = "chkPrefixSubBroker";
            this.chkPrefixSubBroker.Size = new System.Drawing.Size(123, 17);
            this.chkPrefixSubBroker.TabIndex = 1;
            this.chkPrefixSubBroker.Text = "Pre&fix ClientID With :";
            this.chkPrefixSubBroker.UseVisualStyleBackColor = true;
            // 
            // lblScripCodePrefix
            // 
            this.lblScripCodePrefix.AutoSize = true;
            this.lblScripCodePrefix.Location = new System.Drawing.Point(372, 16);
            this.lblScripCodePrefix.Name = "lblScripCodePrefix";
            this.lblScripCodePrefix.Size = new System.Drawing.Size(91, 13);
            this.lblScripCodePrefix.TabIndex = 64;
            this.lblScripCodePrefix.Text = "ScripCode Prefi&x :";
            // 
            // chkLastClient
            // 
            this.chkLastClient.AutoSize = true;
            this.chkLastClient.Location = new System.Drawing.Point(6, 45);
            this.chkLastClient.Name = "chkLastClient";
            this.chkLastClient.Size = new System.Drawing.Size(123, 17);
            this.chkLastClient.TabIndex = 0;
            this.chkLastClient.Text = "Re&tain Last Client ID";
            this.chkLastClient.UseVisualStyleBackColor = true;

            // 
            // chkNoSkipClient
            // 
            this.chkNoSkipClient.AutoSize = true;
            this.chkNoSkipClient.Location = new System.Drawing.Point(155, 45);
            this.chkNoSkipClient.Name = "chkNoSkipClient";
            this.chkNoSkipClient.Size = new System.Drawing.Size(177, 17);
            this.chkNoSkipClient.TabIndex = 0;
            this.chkNoSkipClient.Text = "Skip Client for Retain Last Client";
            this.chkNoSkipClient.UseVisualStyleBackColor = true;
            this.chkNoSkipClient.Click += new System.EventHandler(this.chkNoSkipClient_Click);
            // 
            // txtSubBrokerID
            // 
            this.txtSubBrokerID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubBrokerID.Location = new System.Drawing.Point(475, 43);
            this.txtSubBrokerID.Name = "txtSubBrokerID";
            this.txtSubBrokerID.Size = new System.Drawing.Size(87, 20);
            this.txtSubBrokerID.TabIndex = 34;
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Items.AddRange(new object[] {
            "CLI",
            "PRO"});
            this.cboProCli.Location = new System.Drawing.Point(110, 12);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(62, 21);
            this.cboProCli.TabIndex = 39;
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            // 
            // chkUserRemarks
            // 
            this.chkUserRemarks.AutoSize = true;
            this.chkUserRemarks.Location = new System.Drawing.Point(6, 70);
            this.chkUserRemarks.Name = "chkUserRemarks";
            this.chkUserRemarks.Size = new System.Drawing.Size(127, 17);
            this.chkUserRemarks.TabIndex = 26;
            this.chkUserRemarks.Text = "&Retain User Remarks";
            this.chkUserRemarks.UseVisualStyleBackColor = true;

            // 
            // chkSkipTabfromBox
            // 
            this.chkSkipTabfromBox.AutoSize = true;
            this.chkSkipTabfromBox.Location = new System.Drawing.Point(6, 93);
            this.chkSkipTabfromBox.Name = "chkSkipTabfromBox";
            this.chkSkipTabfromBox.Size = new System.Drawing.Size(300, 17);
            this.chkSkipTabfromBox.TabIndex = 26;
            this.chkSkipTabfromBox.Text = "Skip Tab in Order Form for [ CP Broker and Trading Type ]";
            this.chkSkipTabfromBox.UseVisualStyleBackColor = true;

            // 
            // chkDefaultCPBrokerselectionAsblank
            // 
            this.chkDefaultCPBrokerselectionAsblank.AutoSize = true;
            this.chkDefaultCPBrokerselectionAsblank.Location = new System.Drawing.Point(170, 32);
            this.chkDefaultCPBrokerselectionAsblank.Name = "chkDefaultCPBrokerselectionAsblank";
            this.chkDefaultCPBrokerselectionAsblank.Size = new System.Drawing.Size(300, 17);
            this.chkDefaultCPBrokerselectionAsblank.TabIndex = 26;
            this.chkDefaultCPBrokerselectionAsblank.Text = "Default CP Broker selection as blank";
            this.chkDefaultCPBrokerselectionAsblank.UseVisualStyleBackColor = true;
            // 
            // chkRemoveBlankCPBroker
            // 
            this.chkRemoveBlankCPBroker.AutoSize = true;
            this.chkRemoveBlankCPBroker.Location = new System.Drawing.Point(6, 32);
            this.chkRemoveBlankCPBroker.Name = "chkRemoveBlankCPBroker";
            this.chkRemoveBlankCPBroker.Size = new System.Drawing.Size(250, 17);
            this.chkRemoveBlankCPBroker.TabIndex = 26;
            this.chkRemoveBlankCPBroker.Text = "Remove blank CP Broker";
            this.chkRemoveBlankCPBroker.UseVisualStyleBackColor = true;
            this.chkRemoveBlankCPBroker.CheckedChanged += new System.EventHandler(this.chkRemoveBlankCPBroker_CheckedChanged);

            // 
            // chkDiscQty
            // 
            this.chkDiscQty.AutoSize = true;
            this.chkDiscQty.Location = new System.Drawing.Point(155, 70);
            this.chkDiscQty.Name = "chkDiscQty";
            this.chkDiscQty.Size = new System.Drawing.Size(234, 17);
            this.chkDiscQty.TabIndex = 51;
            this.chkDiscQty.Text = "Skip Trading Account When Skip Client tick";
            this.chkDiscQty.UseVisualStyleBackColor = true;
            this.chkDiscQty.Click += new System.EventHandler(this.chkMsgBeep_Click);

            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(518, 38);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(37, 20);
            this.textBox1.TabIndex = 37;
            this.textBox1.Visible = false;
            // 
            // txtPrefixScripCode
            // 
            this.txtPrefixScripCode.Enabled = false;
            this.txtPrefixScripCode.Location = new System.Drawing.Point(475, 12);
            this.txtPrefixScripCode.Name = "txtPrefixScripCode";
            this.txtPrefixScripCode.Size = new System.Drawing.Size(80, 20);
            this.txtPrefixScripCode.TabIndex = 65;
            this.txtPrefixScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrefixScripCode_KeyPress);
            // 
            // grpOrderClientSBrk1
            // 
            this.grpOrderClientSBrk1.Controls.Add(this.rdbCLI);
            this.grpOrderClientSBrk1.Controls.Add(this.rdbBoth);
            this.grpOrderClientSBrk1.Controls.Add(this.rdbPRO);
            this.grpOrderClientSBrk1.Location = new System.Drawing.Point(11, 50);
            this.grpOrderClientSBrk1.Name = "grpOrderClientSBrk1";
            this.grpOrderClientSBrk1.Size = new System.Drawing.Size(169, 34);
            this.grpOrderClientSBrk1.TabIndex = 57;
            this.grpOrderClientSBrk1.TabStop = false;
            this.grpOrderClientSBrk1.Text = "Dealer Type";
            // 
            // rdbCLI
            // 
            this.rdbCLI.AutoSize = true;
            this.rdbCLI.Location = new System.Drawing.Point(10, 14);
            this.rdbCLI.Name = "rdbCLI";
            this.rdbCLI.Size = new System.Drawing.Size(41, 17);
            this.rdbCLI.TabIndex = 52;
            this.rdbCLI.Text = "&CLI";
            this.rdbCLI.UseVisualStyleBackColor = true;
            this.rdbCLI.CheckedChanged += new System.EventHandler(this.rdbDealerType_CheckedChanged);

            // 
            // rdbBoth
            // 
            this.rdbBoth.AutoSize = true;
            this.rdbBoth.Checked = true;
            this.rdbBoth.Location = new System.Drawing.Point(103, 14);
            this.rdbBoth.Name = "rdbBoth";
            this.rdbBoth.Size = new System.Drawing.Size(55, 17);
            this.rdbBoth.TabIndex = 54;
            this.rdbBoth.TabStop = true;
            this.rdbBoth.Text = "&BOTH";
            this.rdbBoth.UseVisualStyleBackColor = true;
            this.rdbBoth.CheckedChanged += new System.EventHandler(this.rdbDealerType_CheckedChanged);

            // 
            // rdbPRO
            // 
            this.rdbPRO.AutoSize = true;
            this.rdbPRO.Location = new System.Drawing.Point(53, 14);
            this.rdbPRO.Name = "rdbPRO";
            this.rdbPRO.Size = new System.Drawing.Size(48, 17);
            this.rdbPRO.TabIndex = 53;
            this.rdbPRO.Text = "PR&O";
            this.rdbPRO.UseVisualStyleBackColor = true;
            this.rdbPRO.CheckedChanged += new System.EventHandler(this.rdbDealerType_CheckedChanged);

            // 
            // grpMultiLegOrder
            // 
            this.grpMultiLegOrder.Controls.Add(this.lblProductType);
            this.grpMultiLegOrder.Controls.Add(this.cboProductType);
            this.grpMultiLegOrder.Controls.Add(this.lblLeg);
            this.grpMultiLegOrder.Controls.Add(this.cboMultiLeg);
            this.grpMultiLegOrder.ForeColor = System.Drawing.Color.Blue;
            this.grpMultiLegOrder.Location = new System.Drawing.Point(10, 250);
            this.grpMultiLegOrder.Name = "grpMultiLegOrder";
            this.grpMultiLegOrder.Size = new System.Drawing.Size(355, 45);
            this.grpMultiLegOrder.TabIndex = 58;
            this.grpMultiLegOrder.TabStop = false;
            this.grpMultiLegOrder.Text = "Smart Sauda [All Exchange]";
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = true;
        }
    }
}
