using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Restaurant
{
    /// <summary>A column of a master as its editor shows it.</summary>
    public class MasterField
    {
        public string Column, Caption, Sql, Default = "";
        /// <summary>Fixed choices, each "value=text" or the value alone.</summary>
        public string[] Items;
        /// <summary>Key: required and unique (together with the other keys). Secret: masked and left out of the list.</summary>
        public bool Key, Number, Check, Secret, ReadOnly;

        public MasterField(string column, string caption) { Column = column; Caption = caption; }

        internal bool Choice => Sql != null || Items != null;

        /// <summary>The choices as value V and text T, from Sql (first two columns) or Items.</summary>
        internal DataTable Choices()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("V");
            dt.Columns.Add("T");
            if (Sql != null)
                foreach (DataRow dr in BillTrn.Fill(Sql).Rows) dt.Rows.Add(dr[0].ToString(), dr[1].ToString());
            else
                foreach (string s in Items) dt.Rows.Add(s.Split('=')[0], s.Split('=').Last());
            return dt;
        }
    }

    /// <summary>
    /// The editor the masters share: the rows of Table listed, one picked (or New) into its fields,
    /// changed and saved; the Status field ('A'/'I') sets a row inactive. Fixed columns filter the
    /// list and are written into new rows. With LineTable the row's lines are edited in a grid
    /// below, linked to the row by LineLinks (line column = row column).
    /// </summary>
    public partial class frmMasterEditor : Form
    {
        protected string Table, Id;
        protected MasterField[] Fields;
        public string Status = "Status";
        public bool AllowNew = true;
        public Dictionary<string, object> Fixed = new Dictionary<string, object>(), LineFixed = new Dictionary<string, object>();
        public string LineTable;
        public Dictionary<string, string> LineLinks = new Dictionary<string, string>();
        public MasterField[] LineFields;
        internal DataTable list;
        DataRow current;
        readonly Dictionary<string, Control> inputs = new Dictionary<string, Control>();

        public frmMasterEditor(string title, string table, string id, params MasterField[] fields)
        {
            InitializeComponent();
            Text = title;
            Table = table;
            Id = id;
            Fields = fields;
            BillTrn.Look(this);
        }

        static SqlCommand Command(SqlTransaction trn, string sql, object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, global.conn, trn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        internal static int Exec(SqlTransaction trn, string sql, params object[] values) => Command(trn, sql, values).ExecuteNonQuery();

        static void Insert(SqlTransaction trn, string table, Dictionary<string, object> v) =>
            Exec(trn, "insert into " + table + "(" + string.Join(",", v.Keys) + ") values(" + string.Join(",", v.Keys.Select((k, i) => "@p" + i)) + ")", v.Values.ToArray());

        /// <summary>Runs work in one transaction on the shared connection: all of it is written or none.</summary>
        internal static void InTransaction(Action<SqlTransaction> work)
        {
            SqlTransaction trn = global.conn.BeginTransaction();
            try
            {
                work(trn);
                trn.Commit();
            }
            catch
            {
                trn.Rollback();
                throw;
            }
        }

        /// <summary>"c1=@p0 and c2=@p1 ..." for the columns of v, their values appended to values.</summary>
        static string Match(IDictionary<string, object> v, List<object> values, string join = " and ")
        {
            List<string> parts = new List<string>();
            foreach (var kv in v)
            {
                parts.Add(kv.Key + "=@p" + values.Count);
                values.Add(kv.Value);
            }
            return string.Join(join, parts);
        }

        private void frmMasterEditor_Load(object sender, EventArgs e)
        {
            if (Status != null)
                Fields = Fields.Concat(new[] { new MasterField(Status, "Status") { Items = new[] { "A=Active", "I=Inactive" }, Default = "A" } }).ToArray();
            int y = 10;
            foreach (MasterField f in Fields)
            {
                pnlFields.Controls.Add(new Label { Text = f.Caption, Location = new Point(10, y + 3), AutoSize = true, BackColor = Color.Transparent });
                Control c = f.Check ? new CheckBox() : f.Choice ? new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "T", ValueMember = "V" } : (Control)new TextBox { UseSystemPasswordChar = f.Secret };
                c.Location = new Point(180, y);
                c.Width = 190;
                c.Enabled = !f.ReadOnly;
                c.TabIndex = inputs.Count;
                pnlFields.Controls.Add(c);
                if (c is ComboBox cbo) cbo.DataSource = f.Choices();
                inputs[f.Column] = c;
                y += 30;
            }
            grdLines.Visible = LineTable != null;
            if (LineTable != null)
            {
                ShowListText(grdLines);
                pnlFields.Height = grdLines.Top - pnlFields.Top - 8;
                foreach (MasterField f in LineFields)
                {
                    DataGridViewColumn col = f.Choice ? new DataGridViewComboBoxColumn { DataSource = f.Choices(), DisplayMember = "T", ValueMember = "V" } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    col.Name = f.Column;
                    col.HeaderText = f.Caption;
                    grdLines.Columns.Add(col);
                }
            }
            btnNew.Enabled = AllowNew;
            LoadList();
        }

        /// <summary>Lists the rows and shows a new one, or the first where rows are not added here.</summary>
        internal void LoadList()
        {
            List<object> values = new List<object>();
            list = BillTrn.Fill("select * from " + Table + (Fixed.Count > 0 ? " where " + Match(Fixed, values) : "") + " order by " + (Id ?? Fields[0].Column), values.ToArray());
            grdList.DataSource = list;
            foreach (DataGridViewColumn col in grdList.Columns)
            {
                MasterField f = Fields.FirstOrDefault(x => x.Column.Equals(col.Name, StringComparison.OrdinalIgnoreCase));
                col.Visible = f != null && !f.Secret;
                if (f != null) col.HeaderText = f.Caption;
            }
            ShowRow(AllowNew || list.Rows.Count == 0 ? null : list.Rows[0]);
        }

        /// <summary>Puts a row (null: a new one, with the defaults) into the fields and its lines into the grid.</summary>
        internal void ShowRow(DataRow dr)
        {
            current = dr;
            if (dr == null) grdList.ClearSelection();
            foreach (MasterField f in Fields) SetField(f.Column, dr == null ? f.Default : dr[f.Column]);
            grdLines.Rows.Clear();
            if (LineTable != null && dr != null)
            {
                List<object> values = new List<object>();
                string where = Match(LineKey(c => dr[c]), values);
                foreach (DataRow line in BillTrn.Fill("select * from " + LineTable + " where " + where, values.ToArray()).Rows)
                    grdLines.Rows.Add(LineFields.Select(f => (object)line[f.Column].ToString()).ToArray());
            }
            RowShown(dr);
        }

        /// <summary>
        /// The columns that tie lines to a row (get reads the row's): LineFixed and the first link find
        /// them, every link is written into new lines.
        /// </summary>
        Dictionary<string, object> LineKey(Func<string, object> get, bool write = false)
        {
            Dictionary<string, object> key = new Dictionary<string, object>(LineFixed);
            foreach (var l in write ? LineLinks : LineLinks.Take(1)) key[l.Key] = get(l.Value).ToString();
            return key;
        }

        internal void SetField(string column, object v)
        {
            Control c = inputs[column];
            if (c is CheckBox chk) chk.Checked = v != DBNull.Value && v.ToString() != "" && Convert.ToBoolean(v);
            else if (c is ComboBox cbo)
            {
                cbo.SelectedIndex = -1;
                cbo.SelectedValue = v.ToString();
            }
            else c.Text = v.ToString();
        }

        /// <summary>A field's text as the column takes it: DBNull when blank, a number for number fields, null when not a number.</summary>
        static object Value(MasterField f, string s)
        {
            if (s == "") return f.Number ? (object)0.0 : DBNull.Value;
            if (!f.Number) return s;
            return double.TryParse(s, out double d) ? (object)d : null;
        }

        /// <summary>
        /// The list item of a list column's cell: the one whose value, else whose text, reads as the cell's.
        /// Mono's grid keeps the text picked from the list as the cell's value, and lines are loaded as strings.
        /// </summary>
        static DataRow ListItem(DataGridViewComboBoxColumn col, object v)
        {
            var choices = ((DataTable)col.DataSource).Rows.Cast<DataRow>();
            string s = Convert.ToString(v);
            return choices.FirstOrDefault(c => Convert.ToString(c[col.ValueMember]) == s) ?? choices.FirstOrDefault(c => Convert.ToString(c[col.DisplayMember]) == s);
        }

        /// <summary>The value of a list column's cell.</summary>
        internal static object ListValue(DataGridViewComboBoxColumn col, object v) => ListItem(col, v)?[col.ValueMember] ?? v;

        /// <summary>Has a grid's list cells show the list's text for the value they hold, and open their list on it, which Mono's grid doesn't.</summary>
        internal static void ShowListText(DataGridView grd)
        {
            grd.EditingControlShowing += (s, e) =>
            {
                if (grd.CurrentCell.OwningColumn is DataGridViewComboBoxColumn col && e.Control is ComboBox cbo)
                    cbo.SelectedIndex = ((DataTable)col.DataSource).Rows.IndexOf(ListItem(col, grd.CurrentCell.Value));
            };
            grd.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0 && grd.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn col && ListItem(col, e.Value) is DataRow item)
                {
                    e.Value = item[col.DisplayMember].ToString();
                    e.FormattingApplied = true;
                }
            };
        }

        /// <summary>Saves the fields (and lines) as a new row or into the row shown. Returns "" or what stops the save.</summary>
        internal string SaveRow()
        {
            if (current == null && !AllowNew) return "Pick a row first";
            Dictionary<string, object> v = new Dictionary<string, object>();
            foreach (MasterField f in Fields.Where(x => !x.ReadOnly))
            {
                Control c = inputs[f.Column];
                v[f.Column] = c is CheckBox chk ? chk.Checked : Value(f, c is ComboBox cbo ? Convert.ToString(cbo.SelectedValue) : c.Text.Trim());
                if (v[f.Column] == null) return f.Caption + " must be a number";
                if (f.Key && v[f.Column] == DBNull.Value) return f.Caption + " can't be blank";
            }
            List<Dictionary<string, object>> lines = new List<Dictionary<string, object>>();
            foreach (DataGridViewRow r in grdLines.Rows)
            {
                if (r.IsNewRow) continue;
                Dictionary<string, object> line = new Dictionary<string, object>();
                foreach (MasterField f in LineFields)
                {
                    object cell = r.Cells[f.Column].Value;
                    if (grdLines.Columns[f.Column] is DataGridViewComboBoxColumn col) cell = ListValue(col, cell);
                    if ((line[f.Column] = Value(f, Convert.ToString(cell).Trim())) == null) return f.Caption + " must be a number";
                }
                lines.Add(line);
            }
            string check = CheckRow(v);
            if (check != "") return check;
            Dictionary<string, object> keys = Fields.Where(f => f.Key).ToDictionary(f => f.Column, f => v[f.Column]);
            if (keys.Count > 0 && (current == null || keys.Any(k => !string.Equals(current[k.Key].ToString(), k.Value.ToString(), StringComparison.OrdinalIgnoreCase))))
            {
                List<object> values = new List<object>();
                string where = Match(keys.Concat(Fixed).ToDictionary(k => k.Key, k => k.Value), values);
                if (Convert.ToInt32(Command(null, "select count(*) from " + Table + " where " + where, values.ToArray()).ExecuteScalar()) > 0)
                    return string.Join(", ", Fields.Where(f => f.Key).Select(f => f.Caption)) + " already exists";
            }
            InTransaction(trn =>
            {
                List<object> values = new List<object>();
                if (current == null)
                {
                    Insert(trn, Table, v.Concat(Fixed).ToDictionary(k => k.Key, k => k.Value));
                }
                else
                {
                    string set = Match(v, values, ",");
                    Dictionary<string, object> row = Id != null ? new Dictionary<string, object> { { Id, current[Id] } } : keys.Concat(Fixed).ToDictionary(k => k.Key, k => current[k.Key]);
                    string where = Match(row, values);
                    Exec(trn, "update " + Table + " set " + set + (where == "" ? "" : " where " + where), values.ToArray());
                }
                Dictionary<string, object> saved = new Dictionary<string, object>(v);
                if (Id != null)
                {
                    values.Clear();
                    saved[Id] = current != null ? current[Id] : Command(trn, "select " + Id + " from " + Table + " where " + Match(keys, values), values.ToArray()).ExecuteScalar();
                }
                if (LineTable != null)
                {
                    values.Clear();
                    if (current != null)
                        Exec(trn, "delete from " + LineTable + " where " + Match(LineKey(c => current[c]), values), values.ToArray());
                    foreach (Dictionary<string, object> line in lines)
                    {
                        foreach (var l in LineKey(c => saved[c], true)) line[l.Key] = l.Value;
                        Insert(trn, LineTable, line);
                    }
                }
                RowSaved(trn, saved);
            });
            LoadList();
            return "";
        }

        /// <summary>What a master adds to the save: a reason to refuse it ("" lets it go).</summary>
        protected virtual string CheckRow(Dictionary<string, object> v) => "";

        /// <summary>What a master writes besides the row, in the save's transaction.</summary>
        protected virtual void RowSaved(SqlTransaction trn, Dictionary<string, object> v) { }

        /// <summary>What a master shows besides the fields when a row (null: new) is shown.</summary>
        protected virtual void RowShown(DataRow dr) { }

        private void grdList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) ShowRow(((DataRowView)grdList.Rows[e.RowIndex].DataBoundItem).Row);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            ShowRow(null);
        }

        internal void btnSave_Click(object sender, EventArgs e)
        {
            string msg;
            try { msg = SaveRow(); }
            catch (Exception ex) { msg = ex.Message; }
            MessageBox.Show(msg == "" ? "Saved" : msg, Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
