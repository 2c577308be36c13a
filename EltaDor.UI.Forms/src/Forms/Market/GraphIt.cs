using System;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Intraday graph of one or more scrips or indices: hosts the chart a GraphView draws from the
    /// feed, with its toolbar and legend. Further scrips are added by dropping a quote on it.
    /// </summary>
    public partial class GraphIt : BaseForm
    {
        private GraphView _graphView;
        private bool _isScrip = true;

        public GraphIt()
        {
            InitializeComponent();
            _graphView = new GraphView(this, chartControl1);
            _graphView.Name = "GraphIt";
        }

        /// <summary>
        /// Opens the graph of the packet's scrip; isScrip is false when the graph is opened from an
        /// index window, so the packet is plotted as an index.
        /// </summary>
        public GraphIt(QuotePacket qp, bool isScrip)
            : this()
        {
            _isScrip = isScrip;
            _graphView.IsIndexGraph = !isScrip;
            AddScrip(qp);
        }

        /// <summary>
        /// True when the graph plots scrips, false for an index graph.
        /// </summary>
        public bool IsScrip
        {
            get { return _isScrip; }
        }

        private void AddScrip(QuotePacket qp)
        {
            if (qp != null)
            {
                _graphView.AddScrip(qp.SourceName, qp.ScripCode, qp.Umc, qp.ShortName, qp.LongName);
            }
        }

        private void GraphIt_Load(object sender, EventArgs e)
        {
            ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
            _graphView.SetAxis();
        }

        private void GraphIt_Resize(object sender, EventArgs e)
        {
            if (_graphView != null)
            {
                _graphView.SetAxis();
            }
        }

        private void chartControl1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(QuotePacket)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void chartControl1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                AddScrip(e.Data.GetData(typeof(QuotePacket)) as QuotePacket);
            }
            catch (Exception ex)
            {
                FileLogger.logMessage("GraphIt DragDrop " + ex.Message + " : " + ex.StackTrace);
            }
        }

        private void GraphIt_FormClosed(object sender, FormClosedEventArgs e)
        {
            _graphView.CloseView();
        }
    }
}
