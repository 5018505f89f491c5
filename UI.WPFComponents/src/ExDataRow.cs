using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace UI.WPFComponents
{
    /// <summary>
    /// A bindable row of named values ([Name] in a binding path). Fill copies an item's public
    /// properties and stores the sequence number under "SeqNo"; setting "IsChecked" raises OnChecked.
    /// </summary>
    public class ExDataRow : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        public event Action<ExDataRow> OnChecked;

        public object this[string name]
        {
            get
            {
                object value;
                values.TryGetValue(name, out value);
                return value;
            }
            set
            {
                values[name] = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Item[]"));
                if (name == "IsChecked" && OnChecked != null)
                    OnChecked(this);
            }
        }

        public void Fill(object item, string seqNo)
        {
            this["SeqNo"] = seqNo;
            foreach (PropertyInfo p in item.GetType().GetProperties())
                this[p.Name] = p.GetValue(item, null);
        }
    }
}
