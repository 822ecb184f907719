// Stand-in for the TabContainer and TabPanel of AjaxControlToolkit, which no package registry here serves.
// It keeps only what the Seller page uses: each tab's header, a click on a header posts back and makes that
// tab the active one (kept across postbacks), and only the active tab's content is shown.
using System;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class TabContainer : Control, IPostBackEventHandler
    {
        public int ActiveTabIndex
        {
            get { object index = ViewState["ActiveTabIndex"]; return index == null ? 0 : (int)index; }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            ActiveTabIndex = int.Parse(eventArgument);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            TabPanel[] tabs = Controls.OfType<TabPanel>().ToArray();
            writer.Write("<div id=\"{0}\"><div>", ClientID);
            for (int i = 0; i < tabs.Length; i++)
            {
                writer.Write(i == ActiveTabIndex ? "<b>{0}</b> " : "<a href=\"{1}\">{0}</a> ", HttpUtility.HtmlEncode(tabs[i].HeaderText),
                    HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString())));
            }
            writer.Write("</div>");
            tabs[ActiveTabIndex].RenderControl(writer);
            writer.Write("</div>");
        }
    }

    [ParseChildren(true)]
    public class TabPanel : Control
    {
        public string HeaderText { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            ContentTemplate.InstantiateIn(this);
        }
    }
}
