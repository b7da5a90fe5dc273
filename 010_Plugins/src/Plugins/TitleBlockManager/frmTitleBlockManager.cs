using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiviTro.Professional.vdFigures;

namespace AldaVio.TitleBlockManager.Plugin
{
    /// <summary>
    /// Edits the title-block definitions of the project (TitleBlockManager.xml): the inserts by block name and, for
    /// each attribute tag, where its value comes from and when it is filled. "Pick Page Border" closes the dialog with
    /// DialogResult.Ignore so that the caller lets the user pick an insert (AddFromInsert) and shows it again; OK saves;
    /// "Update All Drawings" saves and fills the title blocks of every drawing of the project.
    /// </summary>
    public partial class frmTitleBlockManager : XtraForm
    {
        private Workspace workSpace;
        private TitleBlockFiller filler;

        public frmTitleBlockManager(Workspace ws, TitleBlockFiller tbf)
        {
            InitializeComponent();
            workSpace = ws;
            filler = tbf;
            filler.workSpace = ws;
            FillInserts(null);
        }

        /// <summary>
        /// Adds the insert's block as a definition, each of its attributes as an item (no value, Manual); the insert of
        /// a block already defined selects that definition.
        /// </summary>
        public void AddFromInsert(vdInsert ins)
        {
            InsertDef def = filler.InsertDefinitions.FirstOrDefault(d => string.Equals(d.InsertName, ins.Block.Name, StringComparison.InvariantCultureIgnoreCase));
            if (def == null)
            {
                def = new InsertDef();
                def.InsertName = ins.Block.Name;
                def.InitializeAttributeVars(ins);
                filler.InsertDefinitions.Add(def);
            }
            FillInserts(def);
        }

        private void FillInserts(InsertDef select)
        {
            lbInserts.Items.Clear();
            foreach (InsertDef def in filler.InsertDefinitions)
            {
                lbInserts.Items.Add(def);
            }
            if (select != null)
            {
                lbInserts.SelectedItem = select;
            }
            else if (lbInserts.Items.Count > 0)
            {
                lbInserts.SelectedIndex = 0;
            }
            FillAttributes();
        }

        private void FillAttributes()
        {
            lbAttributes.Items.Clear();
            InsertDef def = lbInserts.SelectedItem as InsertDef;
            if (def != null)
            {
                foreach (AttributeItem item in def.AttributeItemsCollection)
                {
                    lbAttributes.Items.Add(item);
                }
            }
            if (lbAttributes.Items.Count > 0)
            {
                lbAttributes.SelectedIndex = 0;
            }
            pgAttribute.SelectedObject = lbAttributes.SelectedItem;
        }

        private void lbInserts_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillAttributes();
        }

        private void lbAttributes_SelectedIndexChanged(object sender, EventArgs e)
        {
            pgAttribute.SelectedObject = lbAttributes.SelectedItem;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            InsertDef def = lbInserts.SelectedItem as InsertDef;
            if (def == null)
                return;
            filler.InsertDefinitions.Remove(def);
            FillInserts(null);
        }

        private void btnUpdateAll_Click(object sender, EventArgs e)
        {
            if (!filler.SaveToFile())
                return;
            filler.UpdateInsertsInAllDrawings();
        }

        private void frmTitleBlockManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                filler.SaveToFile();
            }
        }
    }
}
