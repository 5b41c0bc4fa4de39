/*
 * Defines the back-office setting and master editors: every screen here builds a frmMasterEditor
 * over one table, with MasterField entries for the edited columns. Some masters add a line table:
 * rows tied to the head row by column links, optionally with fixed column values and pick lists
 * filled by SQL. The screens share no state between them, and each call builds a new editor. The
 * tax structure editor writes the POS_taxstrutrn rows that CalculateTax in objmain.cs reads back
 * by taxstrucode.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Restaurant;

namespace Main
{
    // The back-office setting and master editors.
    partial class objmain
    {
        /// <summary>Every column of the POS_Config row; the business date only the day end changes.</summary>
        public void ShowConfig(Form owner)
        {
            // The config table is read only to learn its columns; the editor gets the table name
            // and handles the rows itself.
            DataTable cfg = BillTrn.Fill("select * from POS_Config");
            // Each column's editor kind follows its data type: a bit column becomes a check box,
            // an int or decimal column a number, a datetime column (SYS_DATE) read-only, and a
            // string column plain text.
            MasterField[] fields = cfg.Columns.Cast<DataColumn>().Select(c => new MasterField(c.ColumnName, c.ColumnName)
            {
                Check = c.DataType == typeof(bool),
                Number = c.DataType != typeof(bool) && c.DataType != typeof(string) && c.DataType != typeof(DateTime),
                ReadOnly = c.DataType == typeof(DateTime),
            }).ToArray();
            // No key column is passed and AllowNew is off, so the editor changes existing config
            // rows but never adds one. The dialog is modal to the given owner.
            new frmMasterEditor("Settings", "POS_Config", null, fields) { Status = null, AllowNew = false }.ShowDialog(owner);
        }

        /// <summary>
        /// Edits the tax codes that the tax structure lines pick from.
        /// </summary>
        public void ShowTaxCodeMaster()
        {
            // The Tax picker of the structure lines lists active codes ordered by Prnord, so Print
            // Order also sets that list's order.
            new frmMasterEditor("Tax Code", "POS_TAXCODE", "ID", new MasterField("TaxCode", "Code") { Key = true }, new MasterField("TaxName", "Name"),
                new MasterField("TaxType", "Type"), new MasterField("Prnord", "Print Order") { Number = true }, new MasterField("IS_Manual", "Manual") { Check = true }).ShowDialog();
        }

        /// <summary>Tax structures of the module with their lines (POS_taxstrutrn, tied by code and ID) as CalculateTax reads them.</summary>
        public void ShowTaxStructureMaster(string module)
        {
            // Shows the editor that TaxStructureMaster builds, modally and without an owner.
            TaxStructureMaster(module).ShowDialog();
        }

        /// <summary>
        /// Returns the editor unshown, so a caller can show it in its own way.
        /// </summary>
        internal frmMasterEditor TaxStructureMaster(string module)
        {
            // The Module column of a new structure defaults to the module argument.
            return new frmMasterEditor("Tax Template", "POS_Taxstru", "ID", new MasterField("Taxstrucode", "Code") { Key = true }, new MasterField("TaxStruName", "Name"),
                new MasterField("taxtype", "Type"), new MasterField("Modules", "Module") { Default = module })
            {
                // Each line row gets the head's Taxstrucode in taxstrucode and its ID in
                // taxstruID. CalculateTax finds the lines by taxstrucode alone. For TaxOn "Tax",
                // CalculateTax passes the line's taxNo where it otherwise passes TaxSrNo, so Line
                // holds the Sr No of the line whose tax is the base.
                LineTable = "POS_taxstrutrn",
                LineLinks = { { "taxstrucode", "Taxstrucode" }, { "taxstruID", "ID" } },
                LineFields = new[]
                {
                    new MasterField("TaxSrNo", "Sr No") { Number = true },
                    new MasterField("taxcode", "Tax") { Sql = "select TaxCode,TaxName from POS_TAXCODE where Status='A' order by Prnord" },
                    new MasterField("CalcType", "Calc") { Items = new[] { "E=Exclusive", "I=Inclusive" } },
                    new MasterField("factor", "Rate %") { Number = true },
                    new MasterField("TaxOn", "On") { Items = new[] { "Val=Value", "Disc=Value less discount", "Tax=Tax of line" } },
                    new MasterField("taxNo", "Line"),
                },
            };
        }

        /// <summary>POS_Online_Mst rows of the flag ("CM": the NC types).</summary>
        public void showOnlineMaster(string flag)
        {
            // Only the title and the fixed Flag column depend on the flag. With no ID column,
            // Description is the key.
            new frmMasterEditor(flag == "CM" ? "NC Master" : "Online Master", "POS_Online_Mst", null, new MasterField("Description", "Description") { Key = true }) { Fixed = { { "Flag", flag } } }.ShowDialog();
        }

        /// <summary>Payment modes the bill settlement offers (the active ones).</summary>
        public void showSettlementMaster()
        {
            // Edits the payment modes, keyed by SETT_DESC and identified by ID.
            new frmMasterEditor("Payment Mode", "POS_SETTLEMENT_MST", "ID", new MasterField("SETT_DESC", "Payment Mode") { Key = true }, new MasterField("SETT_TYP", "Type")).ShowDialog();
        }

        public void showGeography()
        {
            // City is the key; the table has no ID column here.
            new frmMasterEditor("City / Country", "POS_CITY_MST", null, new MasterField("City", "City") { Key = true }, new MasterField("Country", "Country")).ShowDialog();
        }

        /// <summary>Units with their conversions to other units (POS_CUR_CONVERSION flag 'U', units by ID).</summary>
        public void showUnitofMeasurement()
        {
            // Each conversion row gets this unit's ID in From_CUR and a fixed Flag of 'U'. The To
            // Unit list offers every unit by ID.
            new frmMasterEditor("Unit", "POS_UOM_MST", "ID", new MasterField("UOM_DESC", "Unit") { Key = true })
            {
                LineTable = "POS_CUR_CONVERSION",
                LineLinks = { { "From_CUR", "ID" } },
                LineFixed = { { "Flag", "U" } },
                LineFields = new[]
                {
                    new MasterField("TO_CUR", "To Unit") { Sql = "select ID,UOM_DESC from POS_UOM_MST order by UOM_DESC" },
                    new MasterField("From_R", "Qty") { Number = true },
                    new MasterField("To_R", "To Qty") { Number = true },
                },
            }.ShowDialog();
        }
    }
}
