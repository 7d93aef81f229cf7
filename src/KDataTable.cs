using System;
using System.Data;

namespace Kasse
{
    /// <summary>
    /// A DataTable with the lookups and the change notice that the forms use.
    /// </summary>
    public class KDataTable : DataTable
    {
        private EventHandler changed;

        /// <summary>
        /// Takes the filled rows as the table's unchanged state and gives the table back.
        /// </summary>
        public KDataTable Load()
        {
            AcceptChanges();
            return this;
        }

        /// <summary>
        /// Commits the edits made to the rows and tells the change handlers, so that bound grids and
        /// totals follow.
        /// </summary>
        public void Reload(object sender, EventArgs e)
        {
            AcceptChanges();
            if (changed != null)
            {
                changed(sender, e);
            }
        }

        /// <summary>
        /// The handler runs after every row change or delete, and after Reload.
        /// </summary>
        public void AddRowChangedHandler(EventHandler handler)
        {
            changed += handler;
            RowChanged += delegate(object sender, DataRowChangeEventArgs e) { handler(sender, e); };
            RowDeleted += delegate(object sender, DataRowChangeEventArgs e) { handler(sender, e); };
        }

        /// <summary>
        /// The first row that is not deleted whose column holds the value, or null.
        /// </summary>
        public DataRow FindRow(string column, object value)
        {
            foreach (DataRow row in Rows)
            {
                if (row.RowState != DataRowState.Deleted && Convert.ToString(row[column]) == Convert.ToString(value))
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// A new table with the same columns and no rows.
        /// </summary>
        public KDataTable CreateEmptyCopy()
        {
            return (KDataTable)Clone();
        }
    }
}
