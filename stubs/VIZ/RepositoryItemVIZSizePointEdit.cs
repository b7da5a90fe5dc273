// Stands in for VIZ.Controls.RepositoryItemVIZSizePointEdit (VIZ control library): a DevExpress button-edit
// repository item for editing a size or point value as text with a drop-down button.
using DevExpress.XtraEditors.Repository;

namespace VIZ.Controls
{
    public class RepositoryItemVIZSizePointEdit : RepositoryItemButtonEdit
    {
    }
}
