/*
 * Translates and configures a Windows Forms form from an XML map that Re6Cache returns for the
 * form's Name. On load, the map is split into one key/value dictionary per control kind, and each
 * key is matched by name against ITranslatable controls found by a recursive search. The matched
 * control then gets its text, maximum length, mask, column header, combo item or menu text. A
 * reverse path, switched off by a constant, reads the current values of all ITranslatable controls
 * into dictionaries of the same shape and passes them to Re6Cache to write a map file. A failure
 * on one control is logged and the rest continue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CUSTOM.CeUSBFiscalPrinterTool.Log;
using System.Xml;

namespace CUSTOM.CeUSBFiscalPrinterTool.Multilang
{
    /// <summary>
    /// Class that translate text control in form
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// Becomes the form's default caption in InitializeComponent, until a derived form's
        /// designer code or the map title replaces it.
        /// </summary>
        private const string MODULE_NAME = "BaseForm";

        /// <summary>
        /// While false, OnLoad never calls WrteMapXml; set to true to write the form's current
        /// control values to a map file on every load.
        /// </summary>
        private const bool DO_WRITE_MAP_XML = false;

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose(bool) when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public BaseForm()
        {
            // Sets the default scale mode and caption before any derived form's own designer code
            // runs.
            InitializeComponent();
        }

        #region Seleziona i controlli all'interno del form in modo ricorrente
        /// <summary>
        /// Recursive search for controls inside the form
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="list"></param>
        /// <param name="findStr"></param>
        private void FindControls(Control ctrl, ref List<Control> list, string findStr)
        {
            // Only the direct children are searched here; the recursion below goes deeper.
            Control[] find = ctrl.Controls.Find(findStr, false);
            if (find != null)
            {
                foreach (Control item in find)
                {
                    // Only ITranslatable controls whose Translatable flag is true are returned, so
                    // a plain control with a matching name is never translated.
                    if (item is ITranslatable && (item as ITranslatable).Translatable)
                        list.Add(item);
                }
            }
            // Recurses into every child except an ITranslatable one whose Translatable flag is
            // false, so switching that flag off on a container hides its whole subtree; plain
            // containers such as non-ITranslatable panels are still searched.
            foreach (Control item in ctrl.Controls)
            {
                if (!(item is ITranslatable) || (item as ITranslatable).Translatable)
                    FindControls(item, ref list, findStr);
            }
        }
        /// <summary>
        /// Returns every match in the tree, so two controls with the same name in different
        /// containers both receive the map value.
        /// </summary>
        private Control[] SearchForControls(string findStr)
        {
            List<Control> list = new List<Control>();
            FindControls(this, ref list, findStr);
            return list.ToArray();
        }
        /// <summary>
        /// Unlike FindControls, this ignores the Translatable flag and collects every ITranslatable
        /// control, for writing the map rather than applying it.
        /// </summary>
        private void GetControls(Control ctrl, ref List<Control> list, bool addControls)
        {
            if (addControls)
            {
                foreach (Control item in ctrl.Controls)
                {
                    if (item is ITranslatable)
                        list.Add(item);
                }
            }
            // A childless control was already added by its parent's pass, so only controls with
            // children need a recursive call, which always passes true to collect their direct
            // children.
            foreach (Control item in ctrl.Controls)
            {
                if (item.Controls.Count > 0)
                {
                    GetControls(item, ref list, true);
                }
            }
        }
        private Control[] GetAllControls()
        {
            List<Control> list = new List<Control>();
            GetControls(this, ref list, true);
            return list.ToArray();
        }
        #endregion

        /// <summary>
        /// Mehod activated on objeect Load
        /// </summary>
        /// <param name="e"></param>
		protected override void OnLoad (EventArgs e)
		{
			// The base call raises the Load event first, so text set by Load handlers in derived
			// forms can be overwritten by the map values applied below.
			base.OnLoad(e);

            XmlNode node = Re6Cache.Current.GetMapConfiguration(this.Name);
            // Without a map node the form keeps its designer text and no control is touched.
            if (node != null)
            {
                Dictionary<string, string> labelList = Re6Cache.Current.CreateTypeDictionary(node, "BaseLabel", this.Name);
                Dictionary<string, string> txtList = Re6Cache.Current.CreateTypeDictionary(node, "BaseTextBox", this.Name);
                Dictionary<string, string> mtxtList = Re6Cache.Current.CreateTypeDictionary(node, "BaseMaskedBox", this.Name);
                Dictionary<string, string> dgwList = Re6Cache.Current.CreateTypeDictionary(node, "BaseDataGridView", this.Name);
                Dictionary<string, string> rdoList = Re6Cache.Current.CreateTypeDictionary(node, "BaseRadioButton", this.Name);
                Dictionary<string, string> btnList = Re6Cache.Current.CreateTypeDictionary(node, "BaseButton", this.Name);
                Dictionary<string, string> frmList = Re6Cache.Current.CreateTypeDictionary(node, "BaseGroupBox", this.Name);
                Dictionary<string, string> chkList = Re6Cache.Current.CreateTypeDictionary(node, "BaseCheckBox", this.Name);
                Dictionary<string, string> mnuList = Re6Cache.Current.CreateTypeDictionary(node, "BaseMenuStrip", this.Name);
                Dictionary<string, string> cmbList = Re6Cache.Current.CreateTypeDictionary(node, "BaseComboBox", this.Name);
                Dictionary<string, string> tabList = Re6Cache.Current.CreateTypeDictionary(node, "BaseTabPage", this.Name);

                // Each call handles one control kind; the kind string must match both the
                // dictionary's type and a case in the switch, otherwise nothing is applied.
                InitializeComponentParameterized(labelList, "BaseLabel");
                InitializeComponentParameterized(txtList, "BaseTextBox");
                InitializeComponentParameterized(mtxtList, "BaseMaskedBox");
                InitializeComponentParameterized(dgwList, "BaseDataGridView");
                InitializeComponentParameterized(rdoList, "BaseRadioButton");
                InitializeComponentParameterized(btnList, "BaseButton");
                InitializeComponentParameterized(frmList, "BaseGroupBox");
                InitializeComponentParameterized(chkList, "BaseCheckBox");
                InitializeComponentParameterized(mnuList, "BaseMenuStrip");
                InitializeComponentParameterized(cmbList, "BaseComboBox");
                InitializeComponentParameterized(tabList, "BaseTabPage");
                // The caption is applied last and only when the map's title is non-empty.
                InitializeTitle(Re6Cache.Current.GetTitleElement(node));
            }

            if (DO_WRITE_MAP_XML)
                WrteMapXml();
		}

        /// <summary>
        /// Inizialize title Form 
        /// </summary>
        /// <param name="title"></param>
        protected void InitializeTitle(string title)
        {
            if (!string.IsNullOrEmpty(title))
                this.Text = title;
        }

        /// <summary>
        /// Inizialize for components type
        /// </summary>
        /// <param name="list"></param>
        /// <param name="controlType"></param>
        protected void InitializeComponentParameterized(Dictionary<string, string> list, string controlType)
        {
            // A null or empty dictionary leaves the form unchanged.
            if (list != null && list.Count > 0)
            {
                foreach (string item in list.Keys)
                {
                    string itemKey = item;
                    string lastItem = null;
                    // A key may carry a sub-name after a dot: "grid.colName" gives itemKey "grid"
                    // and lastItem "colName"; any further dotted parts are dropped.
                    if (itemKey.Contains("."))
                    {
                        string[] items = itemKey.Split('.');
                        itemKey = items[0];
                        lastItem = items[1];
                    }

                    // Searches by the control name only, and only among ITranslatable controls
                    // with Translatable set.
                    Control[] ctrl = SearchForControls(itemKey);
                    if (ctrl != null && ctrl.Length > 0)
                    {
                        for (int i = 0; i < ctrl.Length; i++)
                        {
                            Control currCtrl = ctrl[i];

                            // Each control has its own try, so a bad value on one control is
                            // logged and the loop goes on with the next.
                            try
                            {
                                switch (controlType)
                                {
                                    case "BaseLabel":
                                        // The runtime type check skips a name listed under the
                                        // wrong kind; for example, a Button listed under BaseLabel
                                        // is left unchanged.
                                        if (currCtrl is Label)
                                            (currCtrl as Label).Text = list[item];
                                        break;
                                    // The value is converted to an integer, so a non-numeric value
                                    // throws, the exception is logged, and MaxLength keeps its old
                                    // value.
                                    case "BaseTextBox":
                                        if (currCtrl is TextBox)
                                            (currCtrl as TextBox).MaxLength = Convert.ToInt32(list[item]);
                                        break;
                                    case "BaseMaskedBox":
                                        if (currCtrl is MaskedTextBox)
                                            (currCtrl as MaskedTextBox).Mask = list[item];
                                        break;
                                    case "BaseDataGridView":
                                        // Needs a dotted key; the part after the dot selects the
                                        // column by its Name, for example "grid.colPrice" sets the
                                        // header of column colPrice.
                                        if (currCtrl is DataGridView && !string.IsNullOrEmpty(lastItem))
                                            (currCtrl as DataGridView).Columns[lastItem].HeaderText = list[item];
                                        break;
                                    case "BaseRadioButton":
                                        if (currCtrl is RadioButton)
                                            (currCtrl as RadioButton).Text = list[item];
                                        break;
                                    case "BaseButton":
                                        if (currCtrl is Button)
                                            (currCtrl as Button).Text = list[item];
                                        break;
                                    case "BaseTabPage":
                                        if (currCtrl is TabPage)
                                            (currCtrl as TabPage).Text = list[item];
                                        break;
                                    case "BaseGroupBox":
                                        if (currCtrl is GroupBox)
                                            (currCtrl as GroupBox).Text = list[item];
                                        break;
                                    case "BaseCheckBox":
                                        if (currCtrl is CheckBox)
                                            (currCtrl as CheckBox).Text = list[item];
                                        break;
                                    case "BaseMenuStrip":
                                        // Requires the exact BaseMenuStrip type, so subclasses are
                                        // skipped, and a dotted key; the strip's own Text is set
                                        // and then the whole dictionary is applied to its items.
                                        if (currCtrl.GetType() == typeof(BaseMenuStrip) && !string.IsNullOrEmpty(lastItem))
                                        {
                                            MenuStrip mnu = (MenuStrip)currCtrl;
                                            mnu.Text = list[item];
                                            if (mnu.Items.Count > 0)
                                                TraslateSubMenu(mnu.Items, list);
                                        }
                                        break;
                                    case "BaseComboBox":
                                        // For a key "cmbMode.2", lastItem parses to 2 and replaces
                                        // the third item's display value only if the combo has at
                                        // least three items; an unparsable suffix leaves the index
                                        // at -1, which the range check skips.
                                        if (currCtrl.GetType() == typeof(BaseComboBox) && !string.IsNullOrEmpty(lastItem))
                                        {
                                            int comboIndex = -1;
                                            try { comboIndex = Int32.Parse(lastItem); }
                                            catch { }
                                            if (comboIndex >= 0 && comboIndex < (currCtrl as ComboBox).Items.Count)
                                                (currCtrl as ComboBox).Items[comboIndex] = list[item];
                                        }
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Logs the exception for this control and moves on to the next
                                // one.
                                AppLog.LogMessageOnFile(ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursive for sub item of ToolStripItemCollection
        /// </summary>
        /// <param name="toolMenus"></param>
        /// <param name="list"></param>
        private void TraslateSubMenu(ToolStripItemCollection toolMenus, Dictionary<string, string> list)
        {
            // Every key in the dictionary is tried against this item collection, using the part
            // after the first dot as the menu item name, so "mnuMain.mnuFile" looks for an item
            // named mnuFile.
            foreach (string item in list.Keys)
            {
                // Passing true makes Find also search nested drop-down items, so deep items are
                // found from the top collection.
                ToolStripItem[] find = toolMenus.Find(item.Split('.')[1], true);
                if (find != null && find.Length > 0)
                {
                    for (int i = 0; i < find.Length; i++)
                    {
                        find[i].Text = list[item];
                        // The recursion applies the dictionary again to that item's drop-down
                        // subtree.
                        if (((ToolStripMenuItem)find[i]).DropDownItems.Count > 0)
                        {
                            TraslateSubMenu(((ToolStripMenuItem)find[i]).DropDownItems, list);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Write xml file for component
        /// </summary>
        private void WrteMapXml()
        {
            // The order here sets the index pairing of componentType[i] with dictionary[i] passed
            // to WriteMapConfiguration.
            List<string> argsList = new List<string>() { "BaseLabel", "BaseTextBox", "BaseMaskedBox", "BaseDataGridView", "BaseRadioButton", "BaseButton", "BaseGroupBox", "BaseCheckBox", "BaseMenuStrip", "BaseComboBox", "BaseTabPage" };
            string[] componentType = argsList.ToArray();
            Dictionary<string, string>[] dictionary = new Dictionary<string, string>[componentType.Length];
            // Controls are gathered once and reused for every kind, so each kind only keeps the
            // controls of matching runtime type.
            Control[] allControls = GetAllControls();
            for (int i = 0; i < componentType.Length; i++)
            {
                dictionary[i] = GetComponentParameterized(componentType[i], allControls);
            }
            // For a form named FrmSetup the file name is "Map-FrmSetup.xml".
            string fileName = "Map-" + this.Name + ".xml";
            Re6Cache.Current.WriteMapConfiguration(fileName, this.Name, this.Text, componentType, dictionary);
        }

        /// <summary>
        /// Get information form of component
        /// </summary>
        /// <param name="controlType"></param>
        /// <param name="controlArray"></param>
        /// <returns></returns>
        protected Dictionary<string, string> GetComponentParameterized(string controlType, Control[] controlArray)
        {
            // Keys follow the same shape that InitializeComponentParameterized reads: a control
            // name, or name plus "." plus column name, item index or menu item name.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (Control item in controlArray)
            {
                string ctrName = item.Name;
                // Add throws on a duplicate key; the catch logs it, and the remaining entries of
                // that control, such as later columns or combo items, are not recorded.
                try
                {
                    switch (controlType)
                    {
                        case "BaseLabel":
                            if (item is Label)
                                dictionary.Add(ctrName, (item as Label).Text);
                            break;
                        case "BaseTextBox":
                            if (item is TextBox)
                                dictionary.Add(ctrName, (item as TextBox).MaxLength.ToString());
                            break;
                        case "BaseMaskedBox":
                            if (item is MaskedTextBox)
                                dictionary.Add(ctrName, (item as MaskedTextBox).Mask);
                            break;
                        case "BaseDataGridView":
                            if (item is DataGridView)
                            {
                                for (int i = 0; i < (item as DataGridView).ColumnCount; i++)
                                {
                                    // Uses the column's Name, not its index, so the key still
                                    // matches when columns are reordered.
                                    string keyName = ctrName + "." + (item as DataGridView).Columns[i].Name;
                                    dictionary.Add(keyName, (item as DataGridView).Columns[i].HeaderText);
                                }
                            }
                            break;
                        case "BaseRadioButton":
                            if (item is RadioButton)
                                dictionary.Add(ctrName, (item as RadioButton).Text);
                            break;
                        case "BaseTabPage":
                            if (item is TabPage)
                                dictionary.Add(ctrName, (item as TabPage).Text);
                            break;
                        case "BaseButton":
                            if (item is Button)
                                dictionary.Add(ctrName, (item as Button).Text);
                            break;
                        case "BaseGroupBox":
                            if (item is GroupBox)
                                dictionary.Add(ctrName, (item as GroupBox).Text);
                            break;
                        case "BaseCheckBox":
                            if (item is CheckBox)
                                dictionary.Add(ctrName, (item as CheckBox).Text);
                            break;
                        case "BaseMenuStrip":
                            // Only the exact BaseMenuStrip type is listed, matching the check used
                            // when the map is applied.
                            if (item.GetType() == typeof(BaseMenuStrip))
                            {
                                MenuStrip mnu = (MenuStrip)item;
                                if (mnu.Items.Count > 0)
                                    ListSubMenu(mnu.Name, mnu.Items, ref dictionary);
                            }
                            break;
                        case "BaseComboBox":
                            // Any ComboBox is listed here, and each item is stored under its
                            // zero-based index as text, e.g. "cmbMode.0", "cmbMode.1".
                            if (item is ComboBox)
                            {
                                for (int i = 0; i < (item as ComboBox).Items.Count; i++)
                                {
                                    string keyName = ctrName + "." + i.ToString();
                                    dictionary.Add(keyName, (item as ComboBox).Items[i].ToString());
                                }
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Logs the failure for this control and continues with the next one.
                    AppLog.LogMessageOnFile(ex);
                }
            }
            // Returns an empty dictionary when no control matches the kind.
            return dictionary;
        }

        /// <summary>
        /// Recursive for sub item of ToolStripItemCollection
        /// </summary>
        /// <param name="toolMenus"></param>
        /// <param name="list"></param>
        private void ListSubMenu(string baseName, ToolStripItemCollection toolMenus, ref Dictionary<string, string> list)
        {
            foreach (ToolStripItem item in toolMenus)
            {
                // Keeps only the text after the last dot; a name without a dot gives LastIndexOf
                // -1, so the whole name is kept.
                string itemName = item.Name.Substring(item.Name.LastIndexOf(".") + 1);
                // Only menu items are recorded, so separators and other tool strip items get no
                // entry.
                if (item is ToolStripMenuItem)
                {
                    // Every level is keyed under the strip's name, so nested items become flat
                    // "strip.item" keys, for example "mnuMain.mnuOpen" for an item two levels
                    // down.
                    list.Add(baseName + "." + itemName, item.Text);
                    if (((ToolStripMenuItem)item).DropDownItems.Count > 0)
                    {
                        // Passes the same baseName down, which keeps the keys flat as
                        // TraslateSubMenu expects.
                        ListSubMenu(baseName, ((ToolStripMenuItem)item).DropDownItems, ref list);
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base form frees its own resources whichever branch ran.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = MODULE_NAME;
        }

        #endregion
    }
}
