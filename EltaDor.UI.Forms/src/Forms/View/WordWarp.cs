/*
 * Shows one message in a WebBrowser as generated HTML, with web links turned into clickable
 * underlined text. The constructor stores the message and sizes the window, then the Load handler
 * calls PushMsg. PushMsg HTML-encodes the plain text between link matches, gives each link its own
 * numbered script function that opens it with window.open, and loads the page into the browser.
 * sMsg holds the page and is never cleared, so every append stays in it. Escape closes the form.
 */
namespace EltaDor.UI.Forms.View
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using System.Net;

    public class WordWarp : Form
    {
        /// <summary>
        /// Page buffer shared by AddCssClass and PushMsg; whatever they append ends up in the page
        /// that PushMsg loads.
        /// </summary>
        private System.Text.StringBuilder sMsg = new System.Text.StringBuilder();
        private string Msg = string.Empty;
        public WordWarp(string message)
        {
            InitializeComponent();
            this.Text = "Selected Message";
            this.Msg = message;
            int len = message.Length;
            // Messages longer than 250 characters get a 750x250 window; shorter ones keep the
            // 544x253 designer size.
            if (len > 250)
            {
                this.Height = 250;
                this.Width = 750;
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // KeyPreview, set in InitializeComponent, makes the form see key presses before its
            // child controls.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void WordWarp_Load(object sender, EventArgs e)
        {
            PushMsg(Msg);
        }
        private void AddCssClass()
        {
            sMsg.Append("<style>");
            sMsg.Append(".wdth{width:99%;}");
            sMsg.Append(".mm{text-align: right; padding: 1px 1px 1px 1px;border: 1px solid #BDBDBD;margin: 2;float: right;font-family:arial;border-radius:10px; background-color:#F5F5F5; clear:both;}");
            sMsg.Append(".rm{padding: 1px 1px 1px 1px;border: 1px solid #9aec50;margin: 2;float: left;font-family:arial;border-radius:10px; background-color:#e9ffd6; clear:both;}");
            sMsg.Append(".tm1{font-size: 12px;color: Gray;margin-right:1px;}");
            sMsg.Append(".tm2{font-size: 12px;color: Gray;margin-left:1px;}");
            sMsg.Append(".ud1{font-size:12px;}");
            sMsg.Append(".ud2{font-size:12px;color:#013ADF;}");
            sMsg.Append(".cntnt{font-size:12px;}");            
            sMsg.Append("</style>");
        }
        private void PushMsg(string usermsg)
        {
            try
            {
                string url = string.Empty;
                Regex linkParser = new Regex(@"\b(?:https?://|www\.)\S+\b", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                string ucsript = "<script>";
                StringBuilder body = new StringBuilder();
                int last = 0;
                int i = 0;
                foreach (Match match in linkParser.Matches(usermsg))
                {
                    string item = match.Value;
                    // last is the end of the previous match, so this encodes only the plain text
                    // since then.
                    body.Append(WebUtility.HtmlEncode(usermsg.Substring(last, match.Index - last)));
                    if (!(item.ToLower().StartsWith("http://")) && !(item.ToLower().StartsWith("https://")))
                    {
                        url = "http://" + item;
                    }
                    else
                    {
                        url = item;
                    }
                    i++;
                    // The counter gives each link its own handler, such as myFunction1 and
                    // myFunction2, so every onclick opens its own URL.
                    body.Append("<u style='font-size:18px;color:Blue;cursor: pointer;' onclick='myFunction" + i + "()'> " + WebUtility.HtmlEncode(url) + " </u>");
                    // The URL sits inside a single-quoted script string within HTML, so it is
                    // escaped by EncodeScriptString rather than HTML-encoded.
                    ucsript = ucsript + " function myFunction" + i + "(){window.open('" + EncodeScriptString(url) + "');}";
                    last = match.Index + match.Length;
                }
                // Encodes the text after the last match; with no matches last is 0, so the whole
                // message is encoded.
                body.Append(WebUtility.HtmlEncode(usermsg.Substring(last)));
                usermsg = body.ToString();
                if (i > 0)
                {
                    ucsript = ucsript + "</script>";
                }
                // url stays empty only when nothing matched, and that is also the only case where
                // the script tag is left unclosed, so an unclosed script block is never written.
                if (string.IsNullOrEmpty(url))
                {
                    sMsg.Append("<html><body><div> <p style='font-size:18px;color:Dark Gray;'>" + usermsg + "</p></div></body></html>");
                }
                else
                {
                    sMsg.Append("<html><body><div> <p id ='demo' style='font-size:18px;'>" + usermsg + "</p></div>" + ucsript + "</body></html>");
                }
                wbAdminMsg.DocumentText = sMsg.ToString();
            }
            catch
            {

            }
        }
        private static string EncodeScriptString(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c < ' ' || c == '\u2028' || c == '\u2029')
                {
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
        public List<string> ParseUrls(string input)
        {
            List<string> result = new List<string>();
            string[] tokens = Regex.Split(input, "http://");
            for (int i = 0; i < tokens.Length; i++)
                if (i > 0)
                {
                    Match m = Regex.Match(tokens[i], @"^(?<url>[^/\s:]+(?<port>:\d+)?(?:/\S*)?)", RegexOptions.Singleline);
                    if (m.Success)
                        result.Add(string.Format(@"http://{0}", m.Groups["url"].Value));
                }
            return result;
        }        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        this.wbAdminMsg = new System.Windows.Forms.WebBrowser();
        this.SuspendLayout();
        // 
        // wbAdminMsg
        // 
        this.wbAdminMsg.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wbAdminMsg.Location = new System.Drawing.Point(0, 0);
        this.wbAdminMsg.Margin = new System.Windows.Forms.Padding(0);
        this.wbAdminMsg.MinimumSize = new System.Drawing.Size(20, 20);
        this.wbAdminMsg.Name = "wbAdminMsg";
        this.wbAdminMsg.Size = new System.Drawing.Size(544, 253);
        this.wbAdminMsg.TabIndex = 1;
        this.wbAdminMsg.TabStop = false;
        // 
        // WordWarp
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.AutoSize = true;
        this.ClientSize = new System.Drawing.Size(544, 253);
        this.Controls.Add(this.wbAdminMsg);
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "WordWarp";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "WordWarp";
        this.Load += new System.EventHandler(this.WordWarp_Load);
        this.ResumeLayout(false);
        }

        #region Private variable
        private System.ComponentModel.IContainer components = null;
        #endregion

        private System.Windows.Forms.WebBrowser wbAdminMsg;


    }
}
