// Stands in for DevExpress.Data (DevExpress WinForms suite): sort orders.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
