/*
 * Saves and restores UI control state in a caller-supplied string-keyed dictionary, keying each
 * value by the control's Name plus a fixed suffix. AddToCache stores enabled, checked,
 * selected-index, text and read-only values of WPF controls, and RetrieveFromCache writes them
 * back through the Handle methods, each of which checks the key before assigning. DumpDataGrid and
 * GetDataGrid do the same for a Windows Forms DataGridView's data source, keeping either the
 * source object or an XML string with schema. DumpComboBoxContent and GetComboBoxContent copy a
 * ComboBox's items and selection into a ComboPersistance object and back. A restore finds its
 * values only if the control has the same Name and, for combos, the same type argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace CommonControls.ControlsCache
{
    /// <summary>
    /// Holds no state of its own: every method reads or writes the dictionary the caller passes in,
    /// so the caller owns the cache and its lifetime.
    /// </summary>
    public class ControlsStateCache
    {
        #region Fields

        /// <summary>
        /// Suffixes appended to a control's Name to form keys, so a TextBox named txtUser stores
        /// its text under "txtUser_TEXT".
        /// </summary>
        public static readonly string ISENABLEDKEY = "_ISENABLED";
        public static readonly string ISCHECKEDKEY = "_ISCHECKED";
        public static readonly string SELECTEDINDEXKEY = "_SELECTEDINDEX";
        public static readonly string TEXTBOXTEXTKEY = "_TEXT";
        public static readonly string TEXTBOXISREADONLYKEY = "_ISREADONLY";

        /// <summary>
        /// Suffixes for whole-content entries, used only by the combo and grid dump and restore
        /// methods.
        /// </summary>
        private static readonly string COMBOCONTENTKEY = "_COMBO";
        private static readonly string DATAGRIDCONTENTKEY = "_DATAGRID";

        #endregion
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddToCache(Dictionary<string, object> cache, FrameworkElement elem)
        {
            // Passes false, so this overload does not store the enabled state.
            AddToCache(cache, elem, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddToCache(Dictionary<string, object> cache, FrameworkElement elem, bool withcommon)
        {
            // Check parameters
            if (cache == null || elem == null)
                return;

            // Keys depend only on Name, so two elements with the same Name share keys and the
            // later call overwrites the earlier values.
            string basekey = elem.Name;
            string enabled = basekey + ISENABLEDKEY;
            string checkbox = basekey + ISCHECKEDKEY;
            string selectedindex = basekey + SELECTEDINDEXKEY;
            string text = basekey + TEXTBOXTEXTKEY;
            string readonlyspecific = basekey + TEXTBOXISREADONLYKEY;

            // Handle known element states
            if (withcommon)
            {
                // Remove-then-Add replaces an existing entry; Add alone would throw
                // ArgumentException on a duplicate key.
                if (cache.ContainsKey(enabled))
                    cache.Remove(enabled);
                cache.Add(enabled, elem.IsEnabled);
            }

            if (elem is CheckBox)
            {
                if (cache.ContainsKey(checkbox))
                    cache.Remove(checkbox);
                // IsChecked is a nullable bool, so an indeterminate box is stored as a null value,
                // and HandleCheckBoxIsChecked later restores it as null.
                cache.Add(checkbox, (elem as CheckBox).IsChecked);
            }

            if (elem is ComboBox)
            {
                if (cache.ContainsKey(selectedindex))
                    cache.Remove(selectedindex);
                // A ComboBox with no selection stores -1 here.
                cache.Add(selectedindex, (elem as ComboBox).SelectedIndex);
            }

            if (elem is TextBox)
            {
                if (cache.ContainsKey(readonlyspecific))
                    cache.Remove(readonlyspecific);
                cache.Add(readonlyspecific, (elem as TextBox).IsReadOnly);

                if (cache.ContainsKey(text))
                    cache.Remove(text);
                cache.Add(text, (elem as TextBox).Text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RetrieveFromCache(Dictionary<string, object> cache, FrameworkElement elem)
        {
            // Check parameters
            if (cache == null || elem == null)
                return;

            // Get control data
            string basekey = elem.Name;
            string enabled = basekey + ISENABLEDKEY;
            string checkbox = basekey + ISCHECKEDKEY;
            string selectedindex = basekey + SELECTEDINDEXKEY;
            string text = basekey + TEXTBOXTEXTKEY;
            // The enabled state is restored whenever its key is present, whether or not it was
            // saved with withcommon, so a stale entry from an earlier call still applies.
            string readonlyspecific = basekey + TEXTBOXISREADONLYKEY;

            // Handle common properties
            if (cache.ContainsKey(enabled))
                HandleControlIsEnabled(cache, enabled, elem);

            // Handle specialized properties
            if (elem is CheckBox)
            {
                // Only the branch matching the element's type runs, and each property is restored
                // only if its key exists, leaving the control unchanged otherwise.
                if (cache.ContainsKey(checkbox))
                    HandleCheckBoxIsChecked(cache, checkbox, elem as CheckBox);
            }
            else if (elem is ComboBox)
            {
                if (cache.ContainsKey(selectedindex))
                    HandleComboBoxSelectedIndex(cache, selectedindex, elem as ComboBox);
            }
            else if (elem is TextBox)
            {
                // Read-only is restored before the text.
                if (cache.ContainsKey(readonlyspecific))
                    HandleTextBoxIsReadonly(cache, readonlyspecific, elem as TextBox);

                if (cache.ContainsKey(text))
                    HandleTextBoxText(cache, text, elem as TextBox);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleControlIsEnabled(Dictionary<string, object> cache, string key, FrameworkElement ctl)
        {
            // The value must be a boxed bool; a null or any other type is skipped and IsEnabled
            // stays as it was, and any exception from the setter is swallowed.
            if ((cache != null) && (ctl != null) && cache.ContainsKey(key) && (cache[key] is bool))
            {
                try
                {
                    ctl.IsEnabled = (bool)cache[key];
                }
                catch { }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleCheckBoxIsChecked(Dictionary<string, object> cache, string key, CheckBox chk)
        {
            if ((cache != null) && (chk != null) && cache.ContainsKey(key))
            {
                try
                {
                    // The as-cast turns a non-bool value into null instead of throwing, so a
                    // stored string leaves the box indeterminate; the catch sets false only if the
                    // assignment itself throws.
                    chk.IsChecked = (cache[key] as bool?);
                }
                catch
                {
                    chk.IsChecked = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleComboBoxSelectedIndex(Dictionary<string, object> cache, string key, ComboBox cmb)
        {
            if ((cache != null) && (cmb != null) && cache.ContainsKey(key))
            {
                try
                {
                    // The unboxing cast throws for a null or non-int value; in that case, or if
                    // the assignment throws, the catch clears the selection to -1.
                    cmb.SelectedIndex = (int)cache[key];
                }
                catch
                {
                    cmb.SelectedIndex = -1;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleTextBoxText(Dictionary<string, object> cache, string key, TextBox txt)
        {
            if ((cache != null) && (txt != null) && cache.ContainsKey(key))
            {
                try
                {
                    // A null value casts to null, while a non-string value throws and the text
                    // falls back to empty.
                    txt.Text = (string)cache[key];
                }
                catch
                {
                    txt.Text = String.Empty;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleTextBoxIsReadonly(Dictionary<string, object> cache, string key, TextBox txt)
        {
            if ((cache != null) && (txt != null) && cache.ContainsKey(key) && (cache[key] is bool))
            {
                try
                {
                    txt.IsReadOnly = (bool)cache[key];
                }
                catch { }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DumpDataGrid(Dictionary<string, object> cache, System.Windows.Forms.DataGridView datagrid)
        {
            // Defaults to storing the data source object itself rather than an XML copy.
            DumpDataGrid(cache, datagrid, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DumpDataGrid(Dictionary<string, object> cache, System.Windows.Forms.DataGridView datagrid, bool xmlserialize)
        {
            // Returns without touching the cache when there is no grid or the grid has no data
            // source.
            if (datagrid == null || datagrid.DataSource == null)
                return;

            string basekey = datagrid.Name;
            string datagridcontent = basekey + DATAGRIDCONTENTKEY;

            // The old entry is removed before serializing, so if the XML path throws below, the
            // key is left absent.
            if (cache.ContainsKey(datagridcontent))
                cache.Remove(datagridcontent);

            if (xmlserialize)
            {
                object source = datagrid.DataSource;
                // Only one BindingSource layer is unwrapped before the DataTable check.
                if (source is System.Windows.Forms.BindingSource)
                    source = (source as System.Windows.Forms.BindingSource).DataSource;
                if (source is DataTable)
                {
                    DataTable dt = (source as DataTable);
                    StringBuilder stb = new StringBuilder();
                    StringWriter sw = new StringWriter(stb);
                    // DataTable.WriteXml needs a table name, so an unnamed table is given the
                    // cache key as its name; this renames the live table bound to the grid.
                    if (dt.TableName.Length == 0) dt.TableName = datagridcontent;
                    // WriteSchema embeds column definitions so ReadXml in GetDataGrid can rebuild
                    // columns and types, not just rows.
                    dt.WriteXml(sw, XmlWriteMode.WriteSchema);
                    sw.Flush(); sw.Close();
                    cache.Add(datagridcontent, stb.ToString());
                    sw = null;
                    stb = null;
                }
                else throw new Exception("Unable to serialize data source of type : " + datagrid.DataSource.GetType().ToString());
            }
            else
            {
                // Stores a reference, not a copy, so later edits to the bound data show up in the
                // cached object. A BindingSource wrapping something other than a DataTable leaves
                // source null, which GetDataGrid then ignores.
                object source = null;
                if (datagrid.DataSource is System.Windows.Forms.BindingSource)
                {
                    if ((datagrid.DataSource as System.Windows.Forms.BindingSource).DataSource is DataTable)
                        source = (datagrid.DataSource as System.Windows.Forms.BindingSource).DataSource as DataTable;
                }
                else if (datagrid.DataSource is DataTable)
                    source = datagrid.DataSource as DataTable;
                else
                    source = datagrid.DataSource;
                cache.Add(datagridcontent, source);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDataGrid(Dictionary<string, object> cache, System.Windows.Forms.DataGridView datagrid)
        {
            if (cache == null || datagrid == null)
                return;

            string basekey = datagrid.Name;
            string datagridcontent = basekey + DATAGRIDCONTENTKEY;

            if (cache.ContainsKey(datagridcontent))
            {
                // A string is taken to be XML from the xmlserialize path; any other non-null
                // object is bound through a new BindingSource.
                object content = cache[datagridcontent];
                if (content != null)
                {
                    if (content is string)
                    {
                        try
                        {
                            DataTable dt = new DataTable();
                            StringReader str = new StringReader(content.ToString());
                            dt.ReadXml(str);
                            if (dt.TableName.Length == 0) dt.TableName = datagridcontent;
                            // The rebuilt table replaces the grid's data source directly, without
                            // a BindingSource.
                            datagrid.DataSource = dt;
                        }
                        catch { throw; }
                    }
                    else
                    {
                        // Wraps the stored object, so a DataTable cached by reference is rebound
                        // as the very same table instance.
                        System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();
                        bs.DataSource = content;
                        // If the current source is a BindingSource, it stops raising list-changed
                        // events and suspends binding before the grid switches away from it.
                        if ((datagrid.DataSource as System.Windows.Forms.BindingSource) != null)
                        {
                            (datagrid.DataSource as System.Windows.Forms.BindingSource).RaiseListChangedEvents = false;
                            (datagrid.DataSource as System.Windows.Forms.BindingSource).SuspendBinding();
                        }
                        datagrid.DataSource = bs;
                        // After the assignment the grid's source is the new BindingSource, so this
                        // resumes the new one and the earlier one stays suspended.
                        if ((datagrid.DataSource as System.Windows.Forms.BindingSource) != null)
                        {
                            (datagrid.DataSource as System.Windows.Forms.BindingSource).RaiseListChangedEvents = true;
                            (datagrid.DataSource as System.Windows.Forms.BindingSource).ResumeBinding();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// T must fit every item: the foreach casts each item to T and throws InvalidCastException
        /// on one that does not fit, after the previous entry has already been removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DumpComboBoxContent<T>(Dictionary<string, object> cache, ComboBox cmb)
        {
            // Check parameters
            if (cache == null || cmb == null)
                return;

            // Get key for storing data
            string basekey = cmb.Name;
            string combocontent = basekey + COMBOCONTENTKEY;

            // Delete previous content if exists
            if (cache.ContainsKey(combocontent))
                cache.Remove(combocontent);

            // Create persistable list
            ComboPersistance<T> content = new ComboPersistance<T>();
            foreach (T obj in cmb.Items)
            {
                content.Items.Add(obj);
            }
            // The selected index is stored alongside the items so the same position can be
            // reselected after restore.
            content.SelectedElement = cmb.SelectedIndex;

            // Add content in cache
            cache.Add(combocontent, content);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetComboBoxContent<T>(Dictionary<string, object> cache, ComboBox cmb)
        {
            // Check parameters
            if (cache == null || cmb == null)
                return;

            // Get key for storing data
            string basekey = cmb.Name;
            string combocontent = basekey + COMBOCONTENTKEY;

            // Copy content from cache to memory
            if (cache.ContainsKey(combocontent) && cache[combocontent] is ComboPersistance<T>)
            {
                ComboPersistance<T> content = cache[combocontent] as ComboPersistance<T>;
                if (content != null)
                {
                    // Clearing and adding through Items throws InvalidOperationException if the
                    // ComboBox is bound through ItemsSource.
                    cmb.Items.Clear();
                    foreach (T obj in content.Items)
                    {
                        cmb.Items.Add(obj);
                    }
                    // Set after the items are re-added so the index refers to the restored list;
                    // -1 restores no selection.
                    cmb.SelectedIndex = content.SelectedElement;
                }
            }
        }

        #endregion

        /// <summary>
        /// Marked Serializable so the cached object can go through runtime serialization, which
        /// also requires T to be serializable.
        /// </summary>
        [Serializable]
        public class ComboPersistance<T>
        {
            /// <summary>
            /// Created once and exposed without a setter, so callers fill this same list rather
            /// than replacing it.
            /// </summary>
            private List<T> items = new List<T>();
            private int selectedElement;

            public List<T> Items
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return items;
                }
            }

            /// <summary>
            /// Holds 0 until set, which would select the first item on restore.
            /// </summary>
            public int SelectedElement
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return selectedElement;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    selectedElement = value;
                }
            }
        }
    }
}
