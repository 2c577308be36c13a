using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace EltaDor.Tests
{
    /// <summary>
    /// The main window's menu: MainFormController.addChildMenu builds an item of each MenuItems.xml entry, files the
    /// entry's details under its ID and sends a click of a FormCommand item to FormCommands_ClikEvent, which opens the
    /// window of its FormType. MainForm (WPF) cannot load under Mono, so here an entry's item is built and filed the
    /// same way and clicked on a MainFormController of its own.
    /// </summary>
    internal static class MainMenu
    {
        static readonly Type Controller = typeof(EltaDor.UI.Forms.Base.BaseForm).Assembly.GetType("EltaDor.UI.Controllers.MainFormController");

        /// <summary>Clicks the item of the ID and returns the windows the click opened</summary>
        internal static Form[] Click(string id)
        {
            return Click(Activator.CreateInstance(Controller, true), id);
        }

        /// <summary>Clicks the item on the given controller, which keeps its single windows between clicks</summary>
        internal static Form[] Click(object controller, string id)
        {
            XmlElement node = Item(id);
            Hashtable details = (Hashtable)Controller.GetField("menuItemDetails", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            object info = Activator.CreateInstance(Controller.GetNestedType("Menuinfo", BindingFlags.NonPublic));
            foreach (PropertyInfo property in info.GetType().GetProperties().Where(p => node.HasAttribute(p.Name)))
                property.SetValue(info, property.PropertyType == typeof(bool) ? (object)node.GetAttribute(property.Name).Equals("True") : node.GetAttribute(property.Name));
            details[id] = info;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            try
            {
                Controller.GetMethod("FormCommands_ClikEvent", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(controller, new object[] { new ToolStripMenuItem(node.GetAttribute("DisplayText")) { Name = id }, EventArgs.Empty });
            }
            finally
            {
                details.Remove(id);
            }
            return Application.OpenForms.Cast<Form>().Except(before).ToArray();
        }

        /// <summary>The entry of the ID in MenuItems.xml</summary>
        static XmlElement Item(string id)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApplicationData", "MenuItems.xml"));
            return (XmlElement)xml.SelectSingleNode("//Menuitem[@ID='" + id + "']");
        }

        /// <summary>
        /// The window FormCommands_ClikEvent makes of the item's FormType, shown: for a single-instance MDI item the handler
        /// goes on among the main window's children, which Mono lacks
        /// </summary>
        internal static T Create<T>(string id) where T : Form
        {
            T window = (T)Activator.CreateInstance(Controller.Assembly.GetType("EltaDor.UI.Forms." + Item(id).GetAttribute("FormType")));
            window.Show();
            return window;
        }

        /// <summary>Files the items' shortcut keys, as the main window does while it builds its menu (addChildMenu): the windows' menus name them</summary>
        internal static void ShortcutKeys(params string[] ids)
        {
            foreach (string id in ids)
                EltaDor.Utility.ConfigurationService.htShortcutKeys[id] = Item(id).GetAttribute("ShortCutNSE").Split(' ').Aggregate(Keys.None, (keys, key) => keys | (Keys)Enum.Parse(typeof(Keys), key, true));
        }

        /// <summary>Clicks the item and returns the one window of the type that it opened</summary>
        internal static T Open<T>(string id) where T : Form
        {
            return Click(id).OfType<T>().Single();
        }
    }
}
