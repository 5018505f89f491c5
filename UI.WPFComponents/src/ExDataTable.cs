/*
 * Observable list of rows that rebuilds itself from any sequence with 1-based row numbers,
 * forwards row check notifications to one table-level callback, and writes descending rank
 * columns.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UI.WPFComponents
{
    public class ExDataTable : System.Collections.ObjectModel.ObservableCollection<ExDataRow>
    {
        public System.Action<ExDataRow> OnChecked { get; set; }

        /// <summary>
        /// Clearing comes first, so null input leaves the table empty. Each row receives its
        /// position as text: "1", "2", "3".
        /// </summary>
        public void Fill(IEnumerable items)
        {
            this.Clear();
            if (items == null)
                return;
            var i = 1;
            foreach ( var result in items)
            {
                var row = new ExDataRow();
                row.Fill(result,i.ToString());
                i++;
                this.Add(row);
              
            }        
        }

        public void InitCheckState(ExDataRow row)
        {
            row["IsChecked"] = false;
            // Each call adds another forwarder to the row. OnChecked is read when a check happens,
            // so it may be assigned after initialisation.
            row.OnChecked += (r) => {
                if (OnChecked == null)
                    return;
                OnChecked(r);
            };
        }

        public void InitCheckState()
        {
            foreach (ExDataRow row in this)
                InitCheckState(row);
        }

        /// <summary>
        /// Ranks rows by row[property], highest first. For example, values 5, 9, 7 store 3, 1, 2 in
        /// property+"_Order". Ties keep collection order (the LINQ sort is stable) and get
        /// consecutive ranks, and the collection itself is not reordered.
        /// </summary>
        public void FillOrder(string property)
        {
            var to = property + "_Order";

            var objs = this.OrderByDescending(r => r[property]).ToList();
            for (int i = 0; i < objs.Count();i++  )
                objs[i][to] = i + 1;          
            
        }
    }
}
